/*
 * Shows a pet's eight skill icons as a small grid and fades the ones the pet has not unlocked.
 * Init must run first, because it clones the template into the array that the other methods loop
 * over. InitData then assigns the sprites, and RefreshData sets each icon's alpha and reports the
 * first locked slot.
 */
using UnityEngine;
using System.Text;
using I2.Loc;

public class pet_skill_icon : MonoBehaviour 
{
	private int m_PetIndex = 0;

	private UISprite[] m_UIIcon;		//설명 스킬 아이콘.

	private Vector3 m_TempVec;
	private StringBuilder m_TempStr = new StringBuilder();

	public void InitData(struct_save_pet nPet)
	{
		m_PetIndex = nPet.Index;

		for(int i=0;i<m_UIIcon.Length;i++)
		{
			// Slots 6 and 7 get their own fixed sprites; the other slots use "skill_" plus the
			// pet's skill index for that slot.
			if(i==6)
			{
				m_UIIcon[i].spriteName = "skill_103";
			}
			else if(i==7)
			{
				m_UIIcon[i].spriteName = "skill_104";
			}
			else
			{
				//이름 수정.
				m_TempStr.Remove(0,m_TempStr.Length);
				m_TempStr.Append("skill_");
				m_TempStr.Append(Datamanager.getPetInfo(nPet.Index).SKILL_INDEX(i).ToString());
				m_UIIcon[i].spriteName = m_TempStr.ToString();	//스킬.json 와 스킬 sprite 수정.
			}
		}
	}

	/// <summary>
	/// Returns the first locked slot, or -1 when none is locked; with nJustShow it lights every
	/// icon and returns 0.
	/// </summary>
	public int RefreshData(struct_save_pet nPet, bool nJustShow)
	{
		if(nJustShow)
		{
			// 모두 온.
			for(int i=0;i<m_UIIcon.Length;i++)
			{
				m_UIIcon[i].alpha = 1f;
			}
			
			return 0;
		}

		int OffIndex=-1;

		for(int i=0;i<m_UIIcon.Length;i++)
		{
			//칼라링.
			if(nPet.Level<DEF.SKILL_LEVEL[i] || i>nPet.Skill)
			{
				m_UIIcon[i].alpha = 0.3f;
				if(OffIndex < 0)
				{
					OffIndex = i;
				}
			}
			else
			{
				m_UIIcon[i].alpha = 1f;
			}
		}

		return OffIndex;
	}

	public void Init()
	{
		// Eight slots sit four to a row: slot i goes to x = 30*(i%4), y = -30*(i/4), so slot 5
		// lands at (30, -30).
		m_UIIcon = new UISprite[8];

		UISprite sample = this.transform.Find("icon").GetComponent<UISprite>();
		for(int i=0;i<m_UIIcon.Length;i++)
		{
			m_UIIcon[i] = (UISprite)Instantiate(sample, sample.transform.position, Quaternion.identity);
			m_UIIcon[i].transform.parent = sample.transform.parent;
			m_UIIcon[i].transform.localScale = new Vector3(1f, 1f, 1f);

			m_TempVec.Set(30 * (i % 4), -30 * (i / 4), 0f);
			m_UIIcon[i].transform.localPosition = m_TempVec;
			if(i>5)
			{
			}
		}
		// The template is hidden once it has been cloned, so only the eight copies show.
		sample.gameObject.SetActive(false);
	}
}
