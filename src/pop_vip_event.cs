using UnityEngine;

/// <summary>
/// VIP event, shown by pop_event in place of the event shop while DEF.gPaidEventVersion is below 100:
/// it offers the three daily VIP passes (cash, soul, ruby) and takes the player to them in the shop.
/// </summary>
public class pop_vip_event : MonoBehaviour
{
	motion_pop		m_UIPOP;
	pop_event		m_POPEvent;
	page_field		m_PageField;
	page_shop		m_PageShop;
	GameObject[]	m_UIButtonOn = new GameObject[3];
	GameObject[]	m_UIButtonOff = new GameObject[3];

	public void Open()
	{
		m_UIPOP.Play();

		// A pass already held shows its finished button.
		int[] tVIP = { DEF.gVIP, DEF.gVIPSoul, DEF.gVIPRuby };
		for(int i = 0; i < tVIP.Length; i++)
		{
			m_UIButtonOn[i].SetActive(tVIP[i] == 0);
			m_UIButtonOff[i].SetActive(tVIP[i] != 0);
		}
	}

	public void OnClick_VIP_Cash() { GoShop(0); }
	public void OnClick_VIP_Soul() { GoShop(1); }
	public void OnClick_VIP_Ruby() { GoShop(2); }

	// The shop's own VIP button then opens the pass purchase, or gives the day's reward of a pass held.
	void GoShop(int nSort)
	{
		m_POPEvent.OnClick_Close();
		m_PageField.OnClick_GoShop();
		m_PageShop.OnClick_Tap_1();

		if(nSort == 0) m_PageShop.OnClick_VIP();
		else if(nSort == 1) m_PageShop.OnClick_VIP_Soul();
		else m_PageShop.OnClick_VIP_Ruby();
	}

	public void Init(pop_event nPOPEvent)
	{
		m_POPEvent = nPOPEvent;
		m_UIPOP = GetComponent<motion_pop>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PageShop = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();

		for(int i = 0; i < m_UIButtonOn.Length; i++)
		{
			Transform tItem = transform.Find("Grid").Find("item_vip" + (i + 1));
			m_UIButtonOn[i] = tItem.Find("bt_up").gameObject;
			m_UIButtonOff[i] = tItem.Find("bt_up_end").gameObject;
		}
	}

	void Update()
	{
		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			m_POPEvent.OnClick_Close();
		}
	}
}
