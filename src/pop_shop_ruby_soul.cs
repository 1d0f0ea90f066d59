/*
 * Shows a popup with a ruby amount and a soul amount, then plays a short scale pulse on its panel.
 * Init must run first to find the labels. Open fills and places them and starts the counter that
 * UpdateOpen advances each frame.
 */
using UnityEngine;
using System.Text;


public class pop_shop_ruby_soul : MonoBehaviour {
private bool m_SaveResult;

	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	
	private UISprite m_UIPOP;
	private UILabel m_UIRuby;
	private UILabel m_UISoul;
	private Vector3 m_TempVec;
	private int m_OpenTimer;
	
	
	
	public void Open(int nRuby, int nSoul)
	{
		m_UIRuby.text = nRuby.ToString();
		m_UISoul.text = nSoul.ToString();
		// With souls, the two labels stack at y -177 and -238. Without souls, only the ruby label
		// shows, centered at -208.
		if(nSoul>0)
		{
			m_TempVec.Set(10f, -177f, 0f);
			m_UISoul.transform.localPosition = m_TempVec;
			m_TempVec.Set(10f, -238f, 0f);
			m_UIRuby.transform.localPosition = m_TempVec;
			
			m_UISoul.gameObject.SetActive(true);
		}
		else
		{
			m_TempVec.Set(10f, -208f, 0f);
			m_UIRuby.transform.localPosition = m_TempVec;

			m_UISoul.gameObject.SetActive(false);
		}

		this.gameObject.SetActive(true);
		
		m_OpenTimer = 1;
	}

	public void OnClick_Get()
	{
		this.gameObject.SetActive(false);
	}


	public void Init()
	{
		m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
		m_UIRuby = transform.Find("pop").Find("ruby").GetComponent<UILabel>();
		m_UISoul = transform.Find("pop").Find("soul").GetComponent<UILabel>();
	}
	
	
	
	void Update()
	{
		UpdateOpen();
	}
	
	private void UpdateOpen()
	{
		if(m_OpenTimer>0)
		{
			m_OpenTimer++;
			
			int nTime = m_OpenTimer-2;
			float fS = 1f;
			
			if(nTime<6)
			{
				// Worked: the first update makes the counter 2, so nTime is 0 and the scale is
				// 0.98. It rises 0.01 per frame to 1.03 at nTime 5, then goes 1.02, 1.01, 1.00. At
				// nTime 9 the timer stops at scale 1.
				fS = 0.98f+(nTime*0.01f);
			}
			else if(nTime<9)
			{
				fS = 1.02f-((nTime-6)*0.01f);
			}
			else
			{
				m_OpenTimer = 0;
			}
			
			m_TempVec.Set(fS, fS, fS);
			m_UIPOP.transform.localScale = m_TempVec;
		}
	}
	
}
