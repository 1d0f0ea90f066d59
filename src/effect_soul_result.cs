/*
 * A selectable result card. Init resets the card. Selected grants a random soul box and starts the
 * reveal, and Update shows the icon at frame 10 and then fades the effect while darkening the
 * card.
 */
using UnityEngine;

public class effect_soul_result			:	MonoBehaviour
{
	UISprite		m_UICard;
	UISprite		m_UIEffect;
	UISprite		m_UIIcon;

	int				m_TimerSelect;
	int				m_TimerOff;

	//-----------------------------
	
	public void Init()
	{
		this.gameObject.SetActive(true);

		m_TimerSelect		=	0;
		m_TimerOff			=	0;

		m_UIEffect.alpha	=	0.0f;

		m_UIIcon.gameObject.SetActive(false);

		m_UICard.color		=	UG.COLOR(255,255,255);
	}

	public void Selected()
	{
		m_TimerSelect		=	1;

		// Random.Range(0,1000) returns 0 to 999, so the value modulo 100 covers 0 to 99 evenly.
		// That gives box 3 a 70% chance, box 2 a 20% chance and box 1 a 10% chance.
		int nRandom			=	Random.Range(0,1000)%100;

		if(nRandom<70)
		{
			DEF.GetSoulBox(3);

			m_UIIcon.spriteName	=	DEF_SoulWeapon.GetSoulBoxSprite(3);
		}
		else if(nRandom<90)
		{
			DEF.GetSoulBox(2);
			
			m_UIIcon.spriteName	=	DEF_SoulWeapon.GetSoulBoxSprite(2);
		}
		else
		{
			DEF.GetSoulBox(1);
			
			m_UIIcon.spriteName	=	DEF_SoulWeapon.GetSoulBoxSprite(1);
		}

		DEF.SAVE();
	}

	public void Off()
	{
		m_TimerOff			=	1;
	}

	void Awake()
	{
		m_UICard			=	transform.GetComponent<UISprite>();
		m_UIEffect			=	transform.Find("effect").GetComponent<UISprite>();
		m_UIIcon			=	transform.Find("icon").GetComponent<UISprite>();
	}
	
	void Update()
	{
		if(m_TimerSelect>0)
		{
			m_TimerSelect++;

			if(m_TimerSelect>=0+10)
			{
				if(m_TimerSelect==0+10)
				{
					// At frame 10 the icon appears with the effect at alpha 0.5.
					m_UIEffect.alpha	=	0.5f;
					
					m_UIIcon.gameObject.SetActive(true);
				}
				else
				{
					// The alpha then drops by 0.1 per frame, for example 0.4 at frame 11 and 0 at
					// frame 15.
					float nAlpha		=	0.5f-((float)(m_TimerSelect-(0+10))*0.1f);

					m_UIEffect.alpha	=	nAlpha;

					m_UICard.color		=	UG.COLOR(0,0,0);
				}
			}
		}

		if(m_TimerOff>0)
		{
			m_TimerOff++;

			if(m_TimerOff==10)
			{
			}
		}
	}
}
