/*
 * Fades a child sprite named effect in and out once for each Open call, one alpha step per fixed
 * update.
 */
using UnityEngine;

public class pop_emble_leveup_effect : MonoBehaviour
{
	int m_Timer;
	UISprite m_UIEffect;
	public void Open()
	{
		m_Timer = 1;
		m_UIEffect.gameObject.SetActive(true);
		m_UIEffect.alpha = 0.0f;
	}
	
	void Awake()
	{
		m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
		m_UIEffect.gameObject.SetActive(false);
	}
	
	void FixedUpdate()
	{
		if(m_Timer > 0)
		{
			m_Timer++;
			// The first tick gives tTime 0. Alpha rises by 0.02 per tick to 0.2 at 10, falls back
			// to 0 at 20, and the sprite hides at 21.
			int tTime = m_Timer - 2;
			if(tTime <= 10)
			{
				m_UIEffect.alpha = 0.02f * tTime;
			}
			else if(tTime <= 20)
			{
				m_UIEffect.alpha = 0.2f - (0.02f * (tTime - 10));
			}
			else
			{
				m_UIEffect.gameObject.SetActive(false);
				m_Timer = 0;
			}
		}
	}
}
