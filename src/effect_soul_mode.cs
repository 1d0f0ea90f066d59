/*
 * On shows the overlay with alpha 0 and starts a frame counter. From frame 6 to frame 29 Update
 * flickers the background alpha, and at frame 30 it settles the alpha at 0.7.
 */
using UnityEngine;

public class effect_soul_mode			:	MonoBehaviour
{
	UISprite		m_UIBackGround;

	int				m_Effect;

	public void On()
	{
		this.gameObject.SetActive(true);

		m_UIBackGround.alpha	=	0.0f;

		m_Effect				=	1;
	}

	public void Off()
	{
		this.gameObject.SetActive(false);
	}

	void Awake()
	{
		m_UIBackGround					=	transform.Find("background").GetComponent<UISprite>();
	}
	
	void Update()
	{
		if(m_Effect>0)
		{
			m_Effect++;

			if(m_Effect>5)
			{
				if(m_Effect<30)
				{
					// The counter modulo 4 gives the pattern 0, 1, 2, 3, which maps to alpha 0.3,
					// 0.7, 0.7, 0.3, so the alpha pulses every four frames.
					if((m_Effect%4)<2)
					{
						m_UIBackGround.alpha	=	0.3f+(0.4f*(float)(m_Effect%4));
					}
					else
					{
						m_UIBackGround.alpha	=	0.7f-(0.4f*(float)((m_Effect%4)-2));
					}
				}
				else if(m_Effect==30)
				{
					m_UIBackGround.alpha	=	0.7f;
				}
			}
		}
	}
}
