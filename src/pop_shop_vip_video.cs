/*
 * Popup offering a VIP purchase. Open shows it and plays its pop motion, Buy hands off to the page
 * given to Init and closes, and the back key closes it.
 */
using UnityEngine;


public class pop_shop_vip_video : MonoBehaviour {
private page_shop m_PageShop;

	private motion_pop m_UIPOP;
	
	
	public void Open()
	{
		this.gameObject.SetActive(true);
		
		m_UIPOP.Play();
	}
	
	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}
	
	public void OnClick_Buy()
	{
		m_PageShop.BuyInVideoVIP();
		
		OnClick_Close();
	}
	
	
	public void Init(page_shop nPage)
	{
		m_PageShop = nPage;
		
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
	}
	

	void FixedUpdate()
	{
		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			
			OnClick_Close();
		}
	}
}
