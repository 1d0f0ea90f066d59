/*
 * A touch ripple. OnPress moves the effect to the mapped pointer position and restarts it. Update
 * steps the sprite through touch_1 to touch_10, one frame each, and then hides it.
 */
using UnityEngine;
using System.Text;

public class effect_touch				:	MonoBehaviour
{
	UISprite		m_UITouchEffect;
	
	Vector3 		m_TempVec;
	Vector2			m_TempVec2;
	
	int				m_TouchEffect;

	StringBuilder 	m_TempStr	=	new StringBuilder();

	void Awake()
	{
		m_UITouchEffect		=	transform.Find("touch_effect").Find("effect").GetComponent<UISprite>();
		m_UITouchEffect.gameObject.SetActive(false);
	}

	void Update()
	{
		if(m_UITouchEffect.gameObject.activeSelf)
		{
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append("touch_");
			m_TempStr.Append(m_TouchEffect.ToString());
			
			m_UITouchEffect.spriteName		=	m_TempStr.ToString();
			
			m_TouchEffect++;
			
			if(m_TouchEffect>10)
			{
				m_TouchEffect				=	0;
				
				m_UITouchEffect.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// nDown isn't checked, so the effect restarts on both press and release. For example, a
	/// pointer at (0,0) maps to the local position (-205,-355).
	/// </summary>
	void OnPress(bool nDown)
	{
		m_TempVec2	=	UICamera.lastEventPosition;
		
		m_TempVec.Set(m_TempVec2.x*1.46f-205,m_TempVec2.y*1.53f-355,1.0f);
		m_UITouchEffect.transform.localPosition	=	m_TempVec;
		
		m_TouchEffect				=	1;
		
		m_UITouchEffect.gameObject.SetActive(true);
	}
}
