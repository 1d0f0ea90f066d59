/*
 * Dims this button until DEF.gInfoShow reaches 2, and shows its tutorial arrow child only while
 * the value is exactly 2.
 */
using UnityEngine;

public class field_reset_button : MonoBehaviour {

	UISprite	m_UIButton;
	UISprite	m_UIArrow;

	void		Awake()
	{
		m_UIButton 	= transform.GetComponent<UISprite>();
		m_UIArrow  	= transform.Find("tutorial").GetComponent<UISprite>();

		m_UIArrow.gameObject.SetActive(false);
	}

	void	Update()
	{
		// Below 2 the arrow keeps whatever state it had; Awake starts it hidden.
		if(DEF.gInfoShow < 2)
		{
			m_UIButton.alpha = 0.2f;
		}
		else
		{
			m_UIButton.alpha = 1.0f;

			if(DEF.gInfoShow == 2)
			{
				if(!m_UIArrow.gameObject.activeSelf)
				{
					m_UIArrow.gameObject.SetActive(true);
				}
			}
			else
			{
				if(m_UIArrow.gameObject.activeSelf)
				{
					m_UIArrow.gameObject.SetActive(false);
				}
			}
		}
	}
}
