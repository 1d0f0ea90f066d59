/*
 * Shop row that sells the currently offered jewel in bundles of 1, 30 or 100, paid in cash. Init
 * or InitJewel finds the popups and labels, then selects mode 1, which calls Refresh to work out
 * the price and count from the DEF shop values. OnClick_Buy opens the confirm popup and sets a
 * wait flag. Update then polls that popup through Confirm; on OK it adds the jewels, logs the
 * purchase, rolls a new offer and saves. OnClick_Refresh spends one cash to roll a new offer.
 */
using UnityEngine;
using System.Text;
using ScottGarland;

public class scroll_item_jewel_pop : MonoBehaviour {
	StringBuilder m_TempStr = new StringBuilder();

	UILabel m_UIName;
	UILabel m_UICash;
	UISprite m_UIIcon;
	UILabel m_UICount;
	UISprite m_UIButtonMode1;
	UISprite m_UIButtonMode2;
	UISprite m_UIButtonMode3;

	pop m_POP;
	pop_confirm m_POPConfirm;
	page_shop m_PageShop;

	/// <summary>
	/// Bundle multiplier, 1, 30 or 100, set only by the three mode handlers; Refresh multiplies
	/// both price and count by it.
	/// </summary>
	int m_Mode = 1;
	int m_Cash;
	BigInteger m_Count;

	int m_Timer;
	bool m_WaitConfirm;
	
	
	public void Refresh() {
		m_UIName.text = GLOBAL.NAME_JEWEL[DEF.gShopJewel];
		
		// Price and count scale together: a base price of 5 and a base count of 10 in mode 30 give
		// a price of 150 and a count of 300.
		m_Cash = DEF.gShopJewelCash * m_Mode;
		m_UICash.text = m_Cash.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("jewel_");
		// Sprite names are one-based, so jewel index 0 shows "jewel_1".
		m_TempStr.Append((DEF.gShopJewel + 1));
		m_UIIcon.spriteName = m_TempStr.ToString();
		m_Count = DEF.gShopJewelCount * m_Mode;
		m_UICount.text = DEF_String.ShowShort(m_Count.ToString());
	}
	
	// bt_buy
	public void OnClick_Buy() {
		m_POPConfirm.Open(m_Cash, pop_confirm.ICON.CASH);
		// The purchase completes later, when Confirm sees the popup's OK in Update.
		m_WaitConfirm = true;
	}
	
	// bt_refresh
	public void OnClick_Refresh() {
		// A reroll costs exactly one cash, so any positive balance allows it.
		if (DEF.Cash > 0) {
			DEF.UseCash(-1);
			DoRefrsh();
		} else {
			m_POP.Open("alert_less_cash");
		}
	}
	
	// bt_mode1
	public void OnClick_Mode1() {
		m_Mode = 1;
		m_UIButtonMode1.alpha = 1.0f;
		m_UIButtonMode2.alpha = 0.2f;
		m_UIButtonMode3.alpha = 0.2f;
		
		Refresh();
	}
	
	// bt_mode2
	public void OnClick_Mode2() {
		m_Mode = 30;
		m_UIButtonMode1.alpha = 0.2f;
		m_UIButtonMode2.alpha = 1.0f;
		m_UIButtonMode3.alpha = 0.2f;
		
		Refresh();
	}
	
	// bt_mode3
	public void OnClick_Mode3() {
		m_Mode = 100;
		m_UIButtonMode1.alpha = 0.2f;
		m_UIButtonMode2.alpha = 0.2f;
		m_UIButtonMode3.alpha = 1.0f;
		
		Refresh();
	}

	/// <summary>
	/// Rolls a new offer and saves it, then redraws with the current mode kept.
	/// </summary>
	void DoRefrsh() {
		DEF.RefreshJewelBuyInfo();
		DEF.SAVE();
		
		Refresh();
	}
	
	public void Init() {
		m_POP = GameObject.Find("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop>();
		
		m_PageShop = GameObject.Find("UI Root").transform.Find ("screen_game").Find ("page_shop").GetComponent<page_shop>();
		m_POPConfirm = m_PageShop.transform.Find("pop_confirm").GetComponent<pop_confirm>();
		
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UICash = transform.Find("bt_up").Find ("cash").GetComponent<UILabel>();
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UICount = transform.Find("count").GetComponent<UILabel>();
		m_UIButtonMode1 = transform.Find("button_mode1").GetComponent<UISprite>();
		m_UIButtonMode2 = transform.Find("button_mode2").GetComponent<UISprite>();
		m_UIButtonMode3 = transform.Find("button_mode3").GetComponent<UISprite>();
		
		OnClick_Mode1();
	}
	
	/// <summary>
	/// Same as Init, except that the confirm popup is looked up as a child of this object rather
	/// than under page_shop.
	/// </summary>
	public void InitJewel() {
		m_POP = GameObject.Find("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop>();
		
		m_PageShop = GameObject.Find("UI Root").transform.Find ("screen_game").Find ("page_shop").GetComponent<page_shop>();
		m_POPConfirm = transform.Find("pop_confirm").GetComponent<pop_confirm>();
		
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UICash = transform.Find("bt_up").Find ("cash").GetComponent<UILabel>();
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UICount = transform.Find("count").GetComponent<UILabel>();
		m_UIButtonMode1 = transform.Find("button_mode1").GetComponent<UISprite>();
		m_UIButtonMode2 = transform.Find("button_mode2").GetComponent<UISprite>();
		m_UIButtonMode3 = transform.Find("button_mode3").GetComponent<UISprite>();
		
		
		OnClick_Mode1();
	}
	
	void Update () {
		Confirm();
	}
	
	void Confirm() {
		if (m_WaitConfirm) {
			if (m_POPConfirm.IsOK()) {
				m_POPConfirm.UseItem();
				m_WaitConfirm = false;
				// Adds the count worked out by the last Refresh to the jewel slot picked by
				// DEF.gShopJewel.
				DEF.gJewel[DEF.gShopJewel] += m_Count;
				MyIgaw.Log_Retention("cash_shop_buy_jewel");

				// Each completed purchase also rolls and saves a new offer.
				DoRefrsh();
			} else if (m_POPConfirm.IsCancel()) {
				m_WaitConfirm = false;
			}
		}
	}
}
