/*
 * A stage-clear banner. Open resets the counters and shows the backdrop. Update counts m_Timer up
 * past 50, then jumps to 10 and counts down; at 0 it hides the banner, calls page_field.StartStage
 * and sets DEF.gMonsterNew. Update does anything only while m_BallTimer is 0.
 */
using UnityEngine;
using System.Text;

public class effect_stageclear : MonoBehaviour
{
	int				m_Timer	=	0;

	int				m_BoxTimer;

	bool			m_Open;

	int				m_BallTimer;

	float 			m_Frame;
	
	UISprite		m_UIBlack;
	UISprite		m_UIBack;

	UISprite		m_UIBall;

	UILabel			m_UIStageText;
	
	Vector3 		m_TempVec;
	Vector3 		m_TempVecFrom;
	Vector3 		m_TempVecTo;
	
	page_field			m_PageField;

	StringBuilder 	m_TempStr	=	new StringBuilder();
	
	public void Open()
	{
		this.gameObject.SetActive(true);
		
		m_BoxTimer				=	0;

		m_Frame					=	0;
		
		m_TempVecTo.Set(-160,222,0);

		m_UIBall.gameObject.SetActive(true);
		
		m_Timer					=	0;
		
		m_Open					=	true;
		
		m_UIBlack.gameObject.SetActive(true);
		m_UIBack.gameObject.SetActive(true);
		
		m_UIStageText.gameObject.SetActive(false);
		m_UIBall.gameObject.SetActive(false);
	}

	public void OnClick_Box()
	{
	}

	void Awake()
	{
		m_PageField		=	GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();

		m_UIBlack					=	transform.Find("back").GetComponent<UISprite>();
		m_UIBack					=	transform.Find("effect_back").GetComponent<UISprite>();
		m_UIStageText				=	m_UIBack.transform.Find("stage").GetComponent<UILabel>();
		
		m_UIBall					=	transform.Find("ball").GetComponent<UISprite>();
	}
	
	void Update()
	{
		if(m_BallTimer==0)
		{
			if(m_Open)
			{
				m_Timer++;
				
				m_UIBack.gameObject.SetActive(true);
				m_UIStageText.gameObject.SetActive(true);
				
				if(m_Timer>50)
				{
					m_Open			=	false;
					// The timer jumps to 10 so the countdown starts at full banner height.
					m_Timer			=	10;
				}
			}
			else
			{
				m_Timer--;
				
				if(m_Timer==0)
				{
					this.gameObject.SetActive(false);
					m_PageField.StartStage();

					DEF.gMonsterNew					=	true;
				}
			}
		
			// The banner's y scale is 0.1 times the timer while the timer is 10 or less. It grows
			// from 0.1 to 1.0 over the first ten frames and shrinks back to 0 during the
			// countdown.
			int nScale				=	(int)(((float)m_Timer)*1.0f);
			
			if(nScale<=10)
			{
				m_TempVec.Set(1.0f,0.1f*(float)nScale,1.0f);
				m_UIBack.transform.localScale		=	m_TempVec;
			}
		}
	}
}
