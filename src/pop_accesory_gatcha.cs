/*
 * Result popup for one accessory. It shows the accessory's icon, graded name and description,
 * plays a fading flash, and offers a confirm button plus at most one draw-again button picked by
 * sort. It also stores the shown index in page_accesory.gInfoAccesory and reports how many
 * accessory slots are filled. Closing refreshes the accessory page and, in make mode, closes the
 * page and reopens make mode.
 */
using UnityEngine;
using System.Text;
using I2.Loc;


public class pop_accesory_gatcha : MonoBehaviour 
{
	private pop m_POP;
	private icon_accesory m_UIAccesory;		//악세.
	private UISprite m_UIEffect;			//효과.
	private UILabel m_UIName;				//이름.
	private UILabel m_UIText;				//설명.

	private bool m_New;	//뉴 마크.
	
	/// <summary>
	/// Frame counter for the flash fade; Open sets it to 1.
	/// </summary>
	private	int m_Timer;
	private int m_Index;

	private Vector3 m_TempVec;

	private page_accesory m_PageAccesory = null;

	private motion_button m_UIButtonOk = null;
	private motion_button m_UIButtonSoul = null;
	private motion_button m_UIButtonCash = null;
	private motion_button m_UIButtonEmble = null;
	private UILabel m_UISlotState;

	private StringBuilder m_TempStr = new StringBuilder();
	
	public void Open(int nIndex,int nSort)
	{
		this.gameObject.SetActive(true);
		m_UIEffect.gameObject.SetActive(true);//효과 키고.
		m_UIEffect.alpha = 1f;
		//time 초기화.
		m_Timer = 1;
		
		//인덱스 셋,
		m_Index=nIndex;
		// The index goes into page_accesory's static field, so it is visible beyond this popup.
		page_accesory.gInfoAccesory = m_Index;
		
		//아이콘 갱신.
		m_UIAccesory.Refresh(nIndex);
		
		//이름 텍스트로 넣어주기.
		m_TempStr.Remove(0,m_TempStr.Length);//리셋.
		// The name is a grade prefix followed by a kind name. Grades are 1-based here, so grade 1
		// reads ACCESSORY_GRADE[0]. The eight skill ids below map in order to ACCESSORY_NAME[0]
		// through [7], and any other id gets the prefix alone.
		m_TempStr.Append(GLOBAL.ACCESSORY_GRADE[DEF.getAccesoryGrade(nIndex)-1]);
		if(DEF_Accesory.AccessorySkill(nIndex)==14)
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[0]);	
		}
		else if(DEF_Accesory.AccessorySkill(nIndex)==16)
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[1]);	
		}
		else if(DEF_Accesory.AccessorySkill(nIndex)==21)
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[2]);	
		}
		else if(DEF_Accesory.AccessorySkill(nIndex)==23)
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[3]);	
		}
		else if(DEF_Accesory.AccessorySkill(nIndex)==31)
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[4]);	
		}
		else if(DEF_Accesory.AccessorySkill(nIndex)==32)
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[5]);	
		}
		else if(DEF_Accesory.AccessorySkill(nIndex)==35)
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[6]);	
		}
		else if(DEF_Accesory.AccessorySkill(nIndex)==36)
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[7]);	
		}
		
		m_UIName.text=m_TempStr.ToString();

		//설명문 텍스트로 넣어주기.
		m_UIText.text = page_accesory.AccesoryInfoTextMake(DEF_Accesory.getSkillText(m_Index));

		//각종가챠 활성화.
		m_UIButtonSoul.gameObject.SetActive(false);
		m_UIButtonCash.gameObject.SetActive(false);
		m_UIButtonEmble.gameObject.SetActive(false);
		
		// Sort 100 shows no draw button and centers confirm at x 0; otherwise confirm moves to x
		// -90 beside the draw button for sort 1, 2 or 3, and other sorts show none.
		if(nSort==100)
		{
			//이미 보여짐.
			m_TempVec=m_UIButtonOk.transform.localPosition;//영입버튼 위치 이동.
			m_TempVec.x=0f;
			m_UIButtonOk.transform.localPosition=m_TempVec;
			
		}
		else
		{
			//할당.
			m_TempVec=m_UIButtonOk.transform.localPosition;//영입버튼 위치 이동.
			m_TempVec.x=-90f;
			m_UIButtonOk.transform.localPosition=m_TempVec;
			
			if(nSort==1)//소울 가챠.
			{
				m_UIButtonSoul.gameObject.SetActive(true);	
			}
			else if(nSort==2)//엠블가챠.
			{
				m_UIButtonEmble.gameObject.SetActive(true);	
			}
			else if(nSort==3)//캐쉬가챠.
			{
				m_UIButtonCash.gameObject.SetActive(true);	
			}
		}
		
		
		//개수 표시  11 / 120
		int Count = 0;
		for(int i=0; i<DEF.gAccesory.Length; i++)
		{
			// A negative AccesoryList value marks an empty slot; the label shows filled slots over
			// total slots.
			int aa = DEF.AccesoryList(i);

			if(aa >= 0)
				Count ++;
		}
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(Count.ToString());
		m_TempStr.Append(" / ");
		m_TempStr.Append(DEF.gAccesory.Length.ToString());
		m_UISlotState.text = m_TempStr.ToString();
		
	}

	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);

		m_PageAccesory.Refresh();

		// In make mode the page is closed and make mode reopened after the refresh.
		if(page_accesory.gMakeMode)
		{
			m_PageAccesory.Close();
			m_PageAccesory.OnClick_MakeMode();
		}
	}

	// Use this for initialization
	void Awake () 
	{
		m_POP = (pop)GameObject.Find("UI Root").transform.Find("Camera").transform.Find("pop").GetComponent<pop>();
		m_PageAccesory = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();

		//악세.
		m_UIAccesory = this.transform.Find("accesory").GetComponent<icon_accesory>();
		m_UIAccesory.Init(0);

		//효과.
		m_UIEffect = this.transform.Find("effect").GetComponent<UISprite>();
		
		m_UIName = this.transform.Find("name").GetComponent<UILabel>();
		m_UIText = this.transform.Find("text").GetComponent<UILabel>();
		
		m_UIButtonOk = this.transform.Find("button").GetComponent<motion_button>();
		m_UIButtonSoul = this.transform.Find("button_gatcha1").GetComponent<motion_button>();
		m_UIButtonCash = this.transform.Find("button_gatcha3").GetComponent<motion_button>();
		m_UIButtonEmble = this.transform.Find("button_gatcha2").GetComponent<motion_button>();

		m_UISlotState = this.transform.Find("count").GetComponent<UILabel>();
	}

	// Update is called once per frame
	void Update () 
	{
		//팔코니 재생.
		if(m_UIEffect.gameObject.activeSelf)
		{
			m_Timer++;
			// The fade ignores the 1.0 set in Open: timer 2 gives 0.4 on the first frame, timer 10
			// gives 0, and timer 11 goes negative and hides the effect.
			float bb = 0.5f - m_Timer * 0.05f;
			m_UIEffect.alpha = bb;
			if(bb<0)
			{
				m_UIEffect.gameObject.SetActive(false);
			}
		}
		// The back key closes this popup only while the shared pop is hidden, so an open alert is
		// closed first.
		if(DEF.gBACKKEY && !m_POP.gameObject.activeSelf)
		{
			OnClick_Close();
			DEF.gBACKKEY = false;		
		}
	}
}
