/*
 * Hosts several event popups under one parent object. Each Open method activates the parent and
 * then opens one child. OnClick_Close hides the parent along with every child, so each open starts
 * with only one panel visible. Init must run first, because it finds each child by name,
 * initialises four of them and passes this to the shop and VIP popups.
 */
using UnityEngine;

public class pop_event : MonoBehaviour
{
	pop_newuser_ring m_POPEventRing;
	pop_event_month  m_POPEventMonth;
	pop_event_three  m_POPEventThree;
	pop_event_shop   m_POPEventShop;
	pop_vip_event    m_POPEventVIP;
	GameObject       m_UINetwork;

	public void OpenEventMonth()
	{
		gameObject.SetActive(true);
		
		m_POPEventMonth.Open();
	}

	public void Open_NewYearEvent()
	{
		gameObject.SetActive(true);
		
		m_POPEventThree.Open();
	}
	
	public void Open_EventShop()
	{
		gameObject.SetActive(true);
		
		// A paid event version below 100 shows the VIP popup instead of the shop: 99 picks VIP,
		// 100 picks the shop.
		if (DEF.gPaidEventVersion < 100)
			m_POPEventVIP.Open();
		else
			m_POPEventShop.Open();
	}
	
	public void OpenEventRing()
	{
		gameObject.SetActive(true);
		
		m_POPEventRing.Open();
	}

	public void OnClick_Close()
	{
		gameObject.SetActive(false);

		m_POPEventThree.gameObject.SetActive(false);
		m_POPEventMonth.gameObject.SetActive(false);
		m_POPEventRing.gameObject.SetActive(false);
		m_POPEventShop.gameObject.SetActive(false);
		m_POPEventVIP.gameObject.SetActive(false);
	}
	
	public void StartNetwork()
	{
		m_UINetwork.gameObject.SetActive(true);
	}
	
	public void OnClick_Close_Network()
	{
		m_UINetwork.gameObject.SetActive(false);
	}

	public void Init()
	{
		m_POPEventRing  = transform.Find("pop_newuser_ring").GetComponent<pop_newuser_ring>();
		m_POPEventMonth = transform.Find("pop_event_month").GetComponent<pop_event_month>();
		m_POPEventMonth.Init();
		m_POPEventThree = transform.Find("pop_event_three").GetComponent<pop_event_three>();
		m_POPEventThree.Init();
		m_POPEventShop  = transform.Find("pop_event_shop").GetComponent<pop_event_shop>();
		m_POPEventShop.Init(this);
		m_POPEventVIP  = transform.Find("pop_vip_event").GetComponent<pop_vip_event>();
		m_POPEventVIP.Init(this);
		m_UINetwork  = transform.Find("network").gameObject;

		// The month popup starts hidden. The other children keep their scene state until
		// OnClick_Close hides them.
		m_POPEventMonth.gameObject.SetActive(false);
	}
	
	public void RefreshMonthTime()
	{
		m_POPEventMonth.SetTimeState(false);
	}
}
