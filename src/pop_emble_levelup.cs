/*
 * Runs the emblem level-up popup. Init, given the owning necklace popup, caches the scene
 * references. Open then fills the before and after icons, level labels and cost for one emblem
 * kind and level. OnClick_LevelUP spends the cash, swaps the inventory entries, saves, hides
 * itself and hands the result back to the owner. Open must follow Init, because it uses the cached
 * motion_pop and labels.
 */
using UnityEngine;

public class pop_emble_levelup : MonoBehaviour
{
	int 		m_Level;
	int 		m_Cash;
	
	DEF_Balancing_Emble.HONOR_EMBLE m_Sort;
	motion_pop 	m_POP;
	pop_nacklace	m_POPEmble;
	pop		m_POPAlert;
	
	UISprite        m_UIIconBefore;
	UILabel 	m_UIIconLevelBefore;
	UISprite        m_UIIconAfter;
	UILabel 	m_UIIconLevelAfter;
	
	UILabel 	m_UINeedCash;
	
	public  pop_emble_leveup_effect m_POPEffect;

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	/// <summary>
	/// Levels are zero-based for display: nLevel 0 shows LV.1 before and LV.2 after, and the after
	/// icon uses sprite level nLevel+1. The cost is kept in m_Cash so the click charges exactly
	/// what was shown.
	/// </summary>
	public void Open(DEF_Balancing_Emble.HONOR_EMBLE nSort, int nLevel)
	{
		m_POP.Play();

		m_Level = nLevel;
		m_Sort 	= nSort;

		m_UIIconBefore.spriteName = DEF_Balancing_Emble.getSpriteEmble(nSort, nLevel);
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((nLevel+1).ToString());
		m_UIIconLevelBefore.text = m_TempStr.ToString();
		
		m_UIIconAfter.spriteName = DEF_Balancing_Emble.getSpriteEmble(nSort, nLevel+1);
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((nLevel+2).ToString());
		m_UIIconLevelAfter.text = m_TempStr.ToString();

		m_Cash = DEF_Balancing_Emble.getHonorEmbleLevelUPCash(nLevel);
		m_UINeedCash.text = m_Cash.ToString();
	}

	public void OnClick_LevelUP()
	{
		// The balance is checked before anything changes, so a short balance only opens the alert
		// and leaves the inventory untouched.
		if(DEF.Cash >= m_Cash)
		{
			DEF.UseCash(m_Cash * -1);
			
			DEF_Balancing_Emble.EmbleNacklaceREMOVE(m_Sort, m_Level);
			DEF_Balancing_Emble.EmbleNacklaceREMOVE(m_Sort, m_Level);
			DEF_Balancing_Emble.EmbleNacklaceADD(m_Sort, m_Level+1);
			
			// Saving follows all inventory calls so the stored state includes the upgrade.
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			gameObject.SetActive(false);
			m_POPEmble.RefreshHaveItem(false);

			m_POPEmble.StartEffect(m_Level+1);
		}
		else
		{
			m_POPAlert.Open("alert_less_cash");
		}
	}

	public void Init(pop_nacklace nPOPEmble)
	{
		m_POPEmble = nPOPEmble;
		m_POP = transform.GetComponent<motion_pop>();
		m_POPAlert = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_UIIconBefore = transform.Find("icon_before").GetComponent<UISprite>();
		m_UIIconLevelBefore = m_UIIconBefore.transform.Find("level").GetComponent<UILabel>();

		m_UIIconAfter = transform.Find("icon_after").GetComponent<UISprite>();
		m_UIIconLevelAfter = m_UIIconAfter.transform.Find("level").GetComponent<UILabel>();

		m_UINeedCash = transform.Find("button").Find("cash").GetComponent<UILabel>();
	}
	
	void FixedUpdate()
	{
		if(DEF.gBACKKEY)
		{
			// Clearing the shared flag consumes the back press so it closes only this popup.
			DEF.gBACKKEY = false;
			m_POP.OnClick_Close();
		}
	}
}
