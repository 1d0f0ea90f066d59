/*
 * Shows the purchase popup for one honour necklace bag and pays for it in cash. pop_nacklace must
 * call Init before Open, because Init is where the UI references are found. A purchase sets the
 * bag flag, saves, then refreshes the necklace list and all balancing data.
 */
using UnityEngine;

/// <summary>
/// Buys the bag of one honour necklace type; with the bag, the highest necklace level held of that
/// type takes effect (DEF_Balancing_Emble.getHonorEmbleNowValue).
/// </summary>
public class pop_emble_bag : MonoBehaviour
{
	public const int BAG_CASH = 1000;

	DEF_Balancing_Emble.HONOR_EMBLE m_Sort;
	motion_pop		m_UIPOP;
	pop_nacklace	m_POPNacklace;
	pop				m_POP;
	UILabel			m_UIText;
	UILabel			m_UICash;

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	public void Open(DEF_Balancing_Emble.HONOR_EMBLE nSort)
	{
		m_Sort = nSort;
		gameObject.SetActive(true);
		m_UIPOP.Play();

		// The title line is tinted by the colour tag that [-] closes. The title and the body text
		// both take the necklace name in place of [%].
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[EBAC2BFF]");
		m_TempStr.Append(GLOBAL.HONOR_EMBLE_BAG.Replace("[%]", GLOBAL.HONOR_EMBLE[(int)nSort]));
		m_TempStr.Append("[-]\n");
		m_TempStr.Append(GLOBAL.HONOR_EMBLE_BAG_TEXT.Replace("[%]", GLOBAL.HONOR_EMBLE[(int)nSort]));
		m_UIText.text = m_TempStr.ToString();
		m_UICash.text = BAG_CASH.ToString();
	}

	public void OnClick_Buy()
	{
		// A bag that is already owned is never bought twice; the press only closes the popup.
		if(DEF.gEmbleBag[(int)m_Sort] > 0)
		{
			OnClick_Close();
			return;
		}

		if(DEF.Cash >= BAG_CASH)
		{
			// UseCash is given the negated price. The bag flag is saved before AllDataRefresh
			// runs, so the refresh sees the new flag.
			DEF.UseCash(-BAG_CASH);
			DEF.gEmbleBag[(int)m_Sort] = 1;
			DEF.SAVE();
			DEF.SAVE_DEVICE();

			OnClick_Close();
			m_POPNacklace.RefreshHaveItem(false);
			DEF_Balancing.AllDataRefresh();
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}
	}

	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}

	public void Init(pop_nacklace nPOP)
	{
		m_POPNacklace = nPOP;
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UIText = m_UIPOP.transform.Find("text").GetComponent<UILabel>();
		m_UICash = m_UIPOP.transform.Find("button").Find("cash").GetComponent<UILabel>();
	}

	void Update()
	{
		// The back-key flag is cleared before closing, so one press is handled only once.
		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			OnClick_Close();
		}
	}
}
