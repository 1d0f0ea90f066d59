/*
 * A level-up banner. Open shows the label, hides the pop sprite and starts a frame counter. Update
 * moves the label up by a shrinking step and hides everything once half the counter reaches 30.
 * OnClick_OK spends 10 cash through DEF.UseCash and saves.
 */
using UnityEngine;

public class effect_level_up			:	MonoBehaviour
{
	int				m_Timer	=	0;
	
	Vector3 		m_TempVec;
	
	UILabel	 		m_UIEffect;
	UISprite		m_UIPop;

	public void Open()
	{
		this.gameObject.SetActive(true);
		
		m_UIEffect.gameObject.SetActive(true);
		m_UIPop.gameObject.SetActive(false);
		
		m_Timer		=	1;
		 
		m_TempVec.Set(-89.0f,0,0);
		m_UIEffect.transform.localPosition	=	m_TempVec;
	}
	
	public void OnClick_OK()
	{
		DEF.UseCash(10);
		DEF.SAVE();
		
		this.gameObject.SetActive(false);
	}
	
	void Awake()
	{
		m_UIEffect					=	transform.Find("level_up").GetComponent<UILabel>();
		m_UIPop						=	transform.Find("pop").GetComponent<UISprite>();
	}
	
	void Update()
	{
		if(m_Timer>0)
		{
			m_Timer++;
			
			// nEtc advances once every two frames; its step of 0.002 - 0.0001*nEtc falls to 0.0001
			// at nEtc 29, so the rise slows down before the banner hides.
			int 	nEtc	=	(int)(((float)m_Timer)*0.5f);
			
			if(nEtc<30)
			{
				m_UIEffect.transform.Translate(0,0.002f-(0.0001f*(float)nEtc),0);
			}
			else if(nEtc==30)
			{
				this.gameObject.SetActive(false);
				
				m_Timer		=	0;
			}
		}
	}
}
