/*
 * Makes a hold-to-repeat upgrade button. Holding fills a gauge, then repeatedly calls the
 * grandparent scroll_item_upgrade's Auto_LevelUP with a rising count until it returns false.
 * DEF.SAVE runs when the hold ends after at least one upgrade.
 */
using UnityEngine;

public class emble_up_button : MonoBehaviour
{
	private scroll_item_upgrade m_Scroll;
	private UISprite m_UIGage;

	private float m_PressFrame = 0f;
	private float m_DoUpgradeFrame = 0;
	private int m_UpCount = 0;
	private float m_Upfast = 0f;

	private void Awake()
	{
		m_UIGage = transform.Find("gage").GetComponent<UISprite>();
		m_Scroll = transform.parent.transform.parent.GetComponent<scroll_item_upgrade>();
		m_UIGage.gameObject.SetActive(false);
	}

	private void OnDisable()
	{
		if(m_UIGage.gameObject.activeSelf && m_UpCount > 0)
			DEF.SAVE();
		m_PressFrame = 0f;
		m_UIGage.gameObject.SetActive(false);
	}

	private void Update()
	{
		if(m_UIGage.gameObject.activeSelf)
		{
			// Doubling deltaTime fills the gauge in 0.5 s. After that the value keeps growing
			// while an upgrade is tried whenever more than 0.015 s has built up, at most once per
			// frame.
			m_PressFrame += Time.deltaTime * 2;
			if(m_PressFrame >= 1f)
			{
				m_DoUpgradeFrame += Time.deltaTime;
				m_Upfast = 0.015f;
				if(m_DoUpgradeFrame > m_Upfast)
				{
					m_DoUpgradeFrame = 0;
					m_UpCount++;
					if(!m_Scroll.Auto_LevelUP(m_UpCount))
					{
						DEF.SAVE();
						m_PressFrame = 0;
						m_UIGage.gameObject.SetActive(false);
					}
				}
			}

			float t_Percent = m_PressFrame;
			m_UIGage.fillAmount = t_Percent;
		}
	}

	private void OnPress(bool isDown)
	{
		// Only items whose Index is above 4 react to presses.
		if(m_Scroll.Index > 4)
		{
			if(isDown)
			{
				if(!m_UIGage.gameObject.activeSelf)
				{
					m_UIGage.gameObject.SetActive(true);
					m_UpCount = 0;
				}
			}
			else
			{
				if(m_UIGage.gameObject.activeSelf && m_UpCount > 0)
					DEF.SAVE();
				m_PressFrame = 0;
				m_UIGage.gameObject.SetActive(false);
			}
		}
	}
}
