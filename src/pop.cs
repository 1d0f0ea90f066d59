/*
 * Shared popup with a message and either a close button or a no/ok pair. Open(string) shows a
 * localized alert by its key under "alert/", and OpenByString shows raw text. Both then lay out
 * the buttons through Open(int) and start a short scale pulse that Update plays frame by frame.
 * The back key, read from DEF.gBACKKEY, closes the popup and clears the flag.
 */
using UnityEngine;
using System.Text;
using I2.Loc;


public class pop : MonoBehaviour 
{
	private Localize m_UIText = null;
	private UISprite m_UIPOP = null;
	private UISprite m_UINo = null;
	private UISprite m_UIOk = null;
	private UISprite m_UIClose = null;

	private page_field m_PageField;

	private int m_OpenTimer = 0;

	private Vector3 m_TempVec;

	private StringBuilder m_TempStr = new StringBuilder();

	public void Open(string nText)
	{
		this.gameObject.SetActive(true);
		// A nonzero timer starts the scale pulse in UpdateOpen.
		m_OpenTimer = 1;
		
		//키 등록까지만.
		
		//시작.
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("alert/");
		m_TempStr.Append(nText);
		
		//번역 대상.
		m_UIText.SetTerm(m_TempStr.ToString());
		
		Open(1);
	}
	
	public void OpenByString(string nText)
	{
		this.gameObject.SetActive(true);
		
		m_OpenTimer = 1;
		
		m_UIText.GetComponent<UILabel>().text = nText;
		Open(1);
	}

	/// <summary>
	/// Hides every button first; 1 shows close only, 2 shows no and ok, and any other count leaves
	/// none visible.
	/// </summary>
	public void Open(int nMenuCount)
	{
		m_UINo.gameObject.SetActive(false);
		m_UIOk.gameObject.SetActive(false);
		m_UIClose.gameObject.SetActive(false);
		
		if(nMenuCount==1)
		{
			m_UIClose.gameObject.SetActive(true);
		}
		else if(nMenuCount==2)
		{
			m_UINo.gameObject.SetActive(true);
			m_UIOk.gameObject.SetActive(true);
		}
	}

	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}

	// Use this for initialization
	void Awake () 
	{
		m_PageField = (page_field)GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_UIPOP = this.transform.Find("pop").GetComponent<UISprite>();
		m_UIText = (Localize)m_UIPOP.transform.Find("text").GetComponent<Localize>();
		m_UIClose = (UISprite)m_UIPOP.transform.Find("close").GetComponent<UISprite>();
		m_UINo = (UISprite)m_UIPOP.transform.Find("no").GetComponent<UISprite>();
		m_UIOk = (UISprite)m_UIPOP.transform.Find("ok").GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		UpdateOpen();
		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			OnClick_Close();	
		}
	}
	
	
	private void UpdateOpen()
	{
		//팝업 오픈.
		if(m_OpenTimer > 0)
		{
			m_OpenTimer ++;
			// Frame-counted pulse: tTimer 0 to 5 scales 0.98 up to 1.03, 6 to 8 eases from 1.02
			// down to 1.00, and at 9 the scale is set to 1.0 and the timer stops.
			int tTimer = m_OpenTimer - 2;
			float tf = 1.0f;
			if(tTimer < 6)
			{
				tf = 0.98f + tTimer*0.01f;
			}
			else if(tTimer < 9)
			{
				tf = 1.02f - (tTimer - 6)*0.01f;
			}
			else
			{
				m_OpenTimer = 0;
			}
			
			m_TempVec.Set(tf,tf,tf);
			m_UIPOP.transform.localScale = m_TempVec;
			
			return;
		}
	}
}
