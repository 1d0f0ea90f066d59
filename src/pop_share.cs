/*
 * Runs a share prompt that opens with a scale-bounce and shows one of two starting texts chosen by
 * page number. Page 0 leads through a confirmation text to a gift text whose button calls
 * `DEF.UseEmble(2000)`. Any other page shows a share text whose buttons share or close. The back
 * key closes the popup at any step.
 */
using UnityEngine;

public class pop_share : MonoBehaviour
{
	int m_Page = 0;
	UISprite m_UIPOP;
	UILabel m_UIText1;
	UILabel m_UIText2;
	UILabel m_UIText_GIFT;
	UILabel m_UIText3;
	
	page_field m_PageField;
	
	
	private void Awake () 
	{
		m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
		m_UIText1 = m_UIPOP.transform.Find("text_1").GetComponent<UILabel>();
		m_UIText2 = m_UIPOP.transform.Find("text_2").GetComponent<UILabel>();
		m_UIText_GIFT = m_UIPOP.transform.Find("text_gift").GetComponent<UILabel>();
		m_UIText3 = m_UIPOP.transform.Find("text_3").GetComponent<UILabel>();
		
		m_PageField = transform.parent.GetComponent<page_field>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		UpdateOpen();
			
		if(DEF.gBACKKEY)
		{
			Close();
			DEF.gBACKKEY = false;
		}
	}
	
	
	int m_OpenTimer = 0;
	Vector3 m_TempVec = new Vector3 ();
	void UpdateOpen()
	{ 
		if (m_OpenTimer>0)
		{
			m_OpenTimer++;
			int nFrame = m_OpenTimer-2;
			
			float fScale = 1.0f;
			if(nFrame<6)
				fScale = 0.98f + nFrame*0.01f;
			else if(nFrame<9)
				fScale = 1.02f - (nFrame-6)*0.01f;
			else
			{
				m_OpenTimer = 0;
			}
			
			m_TempVec.Set(fScale,fScale,fScale);
			m_UIPOP.transform.localScale = m_TempVec;
		}
		
	}
	
	
	
	/// <summary>
	/// Every text is hidden first so a reopened popup never keeps a previous step visible. Page 0
	/// selects the first text, and every other value selects the third.
	/// </summary>
	public void Open(int nPage)
	{
		m_OpenTimer = 1;
		gameObject.SetActive(true);
		
		m_UIText1.gameObject.SetActive(false);
		m_UIText2.gameObject.SetActive(false);
		m_UIText_GIFT.gameObject.SetActive(false);
		m_UIText3.gameObject.SetActive(false);
		m_Page = nPage;
		if(m_Page == 0)
			m_UIText1.gameObject.SetActive(true);
		else
			m_UIText3.gameObject.SetActive(true);
	}
	
	
	public void Close()
	{		
		gameObject.SetActive(false);

	}
	
	
	
	
	public void OnClick_Page1_OK()
	{
		m_UIText1.gameObject.SetActive(false);
		m_UIText2.gameObject.SetActive(true);
	}
	
	
	public void OnClick_Page2_ShowGift()
	{
		m_UIText2.gameObject.SetActive(false);
		m_UIText_GIFT.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Passes 2000 to `DEF.UseEmble` and then closes, so the gift step ends the flow.
	/// </summary>
	public void OnClick_Page_GetCash()
	{          
        DEF.UseEmble(2000);
		Close();
	}
	
	public void OnClick_Page3_Close()
	{
		Close();
	}
	
	public void OnClick_Page3_Share()
	{
		MyAllPlugin.GetInstance().Share();
		Close();
		MyIgaw.Log_Retention("log_share_pop");
	}
	
}
