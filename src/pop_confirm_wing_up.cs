/*
 * Confirmation popup for upgrading a wing costume with soul and knight soul. Init must run before
 * Open, because the fields are set there rather than in Awake. Buying deducts both costs, raises
 * the wing's count by one, saves and refreshes the guard page's wing list.
 */
using UnityEngine;

public class pop_confirm_wing_up : MonoBehaviour {

	int m_Wing;
	int m_Knight;
	int m_Soul;

	UILabel m_UIKnight;
	UILabel m_UISoul;
	
	pop m_POP;
	page_guard m_PageGuard;
	motion_pop m_UIPOP;

	public void Open(int nWing, int nKnight, int nSoul)
	{
		this.gameObject.SetActive (true);
		m_UIPOP.Play ();

		m_Wing = nWing;
		m_Knight = nKnight;
		m_Soul = nSoul;

		m_UIKnight.text = m_Knight.ToString ();
		m_UISoul.text = m_Soul.ToString ();
	}

	public void OnClick_Buy()
	{
		// Soul is checked first, so with both short only the soul alert appears.
		if (DEF.Soul < m_Soul) {
			OnClick_Close ();
			m_POP.Open ("alert_less_soul");
			return;
		}
		if (DEF.KnightSoul < m_Knight) {
			OnClick_Close ();
			m_POP.Open ("alert_less_knightsoul");
			return;
		}

		DEF.UseSoul (-m_Soul);
		DEF.KnightSoul -= m_Knight;
		// The wing index from Open selects which gCostumeWing entry is raised.
		DEF.gCostumeWing[m_Wing] ++;

		DEF.SAVE ();
		DEF.SAVE_DEVICE ();

		OnClick_Close ();
		m_PageGuard.ButtonRefresh (DEF_COSTUME.SORT.WING);
	}

	public void OnClick_Close()
	{
		this.gameObject.SetActive (false);
	}

	public void Init(page_guard nPageGuard)
	{
		m_PageGuard = nPageGuard;
		m_POP = UnityEngine.GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop> ();

		m_UIPOP = this.transform.Find ("pop").GetComponent<motion_pop> ();

		m_UIKnight = this.transform.Find ("pop").Find("knight").GetComponent<UILabel>();
		m_UISoul = this.transform.Find ("pop").Find("soul").GetComponent<UILabel>();
	}
}
