/*
 * Hold-to-repeat level-up button. Pressing shows a gauge that fills over half a second. After
 * that, the scroll_item_pet on the parent's parent is asked to level up every 0.015 seconds or so,
 * with a running count. A release, a disable or a refused level-up hides the gauge and saves if
 * any level-up ran.
 */
using UnityEngine;
using I2.Loc;


public class pet_up_button : MonoBehaviour 
{
	private scroll_item_pet m_Scroll=null;
	private UISprite m_UIGage;
	private float m_PressFrame = 0f;
	private float m_DoUpgradeFrame = 0f;
	private int m_UpCount;
	private float m_Upfast = 0f;

	void Awake()
	{
		m_UIGage = this.transform.Find("gage").GetComponent<UISprite>();
		m_Scroll = this.transform.parent.transform.parent.GetComponent<scroll_item_pet>();

		m_UIGage.gameObject.SetActive(false);
	}

	void OnDisable()
	{
		if(m_UIGage.gameObject.activeSelf && m_UpCount > 0)
			DEF.SAVE();
		m_PressFrame = 0f;
		m_UIGage.gameObject.SetActive(false);
	}
	
	void Update()
	{
		//버튼이 눌려있으면.
		if(m_UIGage.gameObject.activeSelf)
		{
			// The fill grows at twice the frame time, so it reaches 1 after 0.5 seconds of
			// holding, and only then do repeats start.
			m_PressFrame += Time.deltaTime*2f;
			if(m_PressFrame >= 1f)
			{
				m_DoUpgradeFrame += Time.deltaTime;
				m_Upfast = 0.015f;
				if(m_DoUpgradeFrame > m_Upfast )
				{
					m_DoUpgradeFrame = 0f;
					//레벨업.
					m_UpCount++;
					// A false return ends the hold: it saves, resets the fill and hides the gauge,
					// which stops this loop.
					if(!m_Scroll.Auto_LevelUP(m_UpCount))
					{
						DEF.SAVE();
						m_PressFrame = 0;
						m_UIGage.gameObject.SetActive(false);
					}	
				}
			}
			float bb = m_PressFrame;
			m_UIGage.fillAmount = bb;
		}
	}
	
	void OnPress(bool isDown)
	{
		//눌림.
		if(isDown)
		{
			if(!m_UIGage.gameObject.activeSelf)
			{
				m_UIGage.gameObject.SetActive(true);
				m_UpCount = 0;
			}
		}
		else//아님.
		{
			// The save happens only if the hold got past the gauge, counted by m_UpCount.
			if(m_UIGage.gameObject.activeSelf && m_UpCount > 0)
				DEF.SAVE();
			m_PressFrame = 0;
			m_UIGage.gameObject.SetActive(false);
		}
	}
}
