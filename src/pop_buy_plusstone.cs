/*
 * Popup for buying one of two stone packs. Open sets the price and icon: sort 0 costs 2000 cash,
 * any other sort costs 3000. OnClick_Buy checks DEF.Cash, adds 100 to gSoulItemPlus for sort 0 or
 * to gSoulItemPlusBless for sort 1, and otherwise shows the "alert_less_cash" alert.
 */
using UnityEngine;

public class pop_buy_plusstone : MonoBehaviour 
{
	private int		m_Sort;
	private int		m_Cash;

	private UISprite	m_UIIcon;
	private UILabel		m_UICash;

	private pop			m_POP;

	public void Open(int nSort)
	{
		gameObject.SetActive (true);
		//
		m_Sort = nSort;
		if(nSort == 0)
		{
			m_Cash = 2000;
			m_UIIcon.spriteName = "soul_item_armor";
		}
		else
		{
			m_Cash = 3000;
			m_UIIcon.spriteName = "soul_item_armor2";
		}

		m_UICash.text = m_Cash.ToString ();
	}

	public void OnClick_Close()
	{
		gameObject.SetActive (false);
	}

	public void OnClick_Buy()
	{
		if(DEF.Cash >= m_Cash)
		{
			// The price is passed to DEF.UseCash as a negative amount.
			DEF.UseCash (-m_Cash);
			//
			if(m_Sort == 0)
			{
				DEF.gSoulItemPlus += 100;
			}
			else
			if(m_Sort == 1)
			{
				DEF.gSoulItemPlusBless += 100;
			}
			//
			OnClick_Close();
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}
	}
	//
	// Initial
	private void Awake()
	{
		m_UIIcon	= transform.Find("icon").GetComponent<UISprite>();
		m_POP		= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UICash	= transform.Find ("button").Find ("cash").GetComponent<UILabel> ();
	}
}
