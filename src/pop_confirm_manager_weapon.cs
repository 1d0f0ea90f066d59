/*
 * Confirmation popup for buying a manager weapon at a given index. Open shows the soul cost plus
 * either the ruby or the knight cost. Buying equips the item, deducts all three costs, saves and
 * refreshes the guard and field pages.
 */
using UnityEngine;

public class pop_confirm_manager_weapon : MonoBehaviour {

	int m_NeedSoul;
	int m_NeedRuby;
	int m_NeedKnight;
	int m_BuyIndex;

	UILabel m_UISoul;
	UILabel m_UIRuby;
	UILabel m_UIKnight;

	page_guard m_PageGuard;
	page_field m_PageField;

	public void Open(int nSoul, int nRuby, int nKnight, int nIndex)
	{
		this.gameObject.SetActive (true);
		
		m_BuyIndex = nIndex;
		m_NeedSoul = nSoul;
		m_NeedRuby = nRuby;
		m_NeedKnight = nKnight;

		m_UISoul.text = m_NeedSoul.ToString ();

		// A zero knight cost shows the ruby label; any other value shows the knight label instead.
		// Example: nKnight 5 hides ruby and shows "5".
		if (m_NeedKnight == 0) {
			m_UIRuby.gameObject.SetActive(true);
			m_UIKnight.gameObject.SetActive(false);

			m_UIRuby.text = m_NeedRuby.ToString ();
		} else {
			m_UIRuby.gameObject.SetActive(false);
			m_UIKnight.gameObject.SetActive(true);

			m_UIKnight.text = m_NeedKnight.ToString ();
		}

	}
	
	public void OnClick_Close()
	{
		this.gameObject.SetActive (false);
	}

	/// <summary>
	/// Marks the weapon entry 1 and focuses that manager, then deducts every stored cost, including
	/// the one not displayed, and saves before refreshing both pages.
	/// </summary>
	public void OnClick_Buy()
	{
		//매니저 장착
		DEF.gFocusManager = m_BuyIndex;
		DEF.gManagerWeapon [m_BuyIndex] = 1;

		DEF.UseSoul(-m_NeedSoul);
		DEF.UseRuby(-m_NeedRuby);
		DEF.KnightSoul -= m_NeedKnight;

		DEF.SAVE ();
		DEF.SAVE_DEVICE ();

		m_PageGuard.RefreshManager ();

		OnClick_Close ();

		m_PageField.RefreshManager ();
	}

	void Awake()
	{
		m_PageField = UnityEngine.GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_field").GetComponent<page_field> ();

		m_PageGuard = UnityEngine.GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_guard").GetComponent<page_guard> ();

		m_UISoul = this.transform.Find ("pop").Find ("soul").GetComponent<UILabel> ();
		m_UIRuby = this.transform.Find ("pop").Find ("ruby").GetComponent<UILabel> ();
		m_UIKnight = this.transform.Find ("pop").Find ("knight").GetComponent<UILabel> ();
	}

	void Update () {
		
		if(DEF.gBACKKEY){
			// The flag is cleared before closing, so the press is consumed once.
			DEF.gBACKKEY = false;
			
			OnClick_Close();
		}
	}
}
