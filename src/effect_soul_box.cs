/*
 * Shows one slot of a shop's soul-box row, driven by shared state in DEF: gSoulBox holds each
 * slot's box (0 is empty), gSoulBoxOpenIndex names the slot being opened (-1 for none), and
 * gSoulBoxTime is 0 while waiting, -1 once finished, or else a countdown end value. Init must run
 * first, since it binds the widgets that Refresh, Update and OnClick use.
 */
using UnityEngine;

public class effect_soul_box			:	MonoBehaviour
{
	int				m_Index;

	UISprite		m_UIIconBack;
	UISprite		m_UIIcon;

	UILabel			m_UITime;
	UILabel			m_UIWait;
	UILabel			m_UIFinish;
	UILabel			m_UIEmpty;

	pop_soul_shop	m_POPShop;

	string			m_StrTime;

	public void Refresh()
	{
		m_UIIcon.gameObject.SetActive(false);
		m_UITime.gameObject.SetActive(false);
		m_UIWait.gameObject.SetActive(false);
		m_UIFinish.gameObject.SetActive(false);
		m_UIEmpty.gameObject.SetActive(false);
		
		// Resets the tint each time so a slot that is no longer opening loses the dark tint.
		m_UIIconBack.color	=	UG.COLOR(255,255,255);
		
		if(DEF.gSoulBox[m_Index]==0)
		{
			m_UIEmpty.gameObject.SetActive(true);
		}
		else
		{
			m_UIIcon.gameObject.SetActive(true);

			m_UIIcon.spriteName		=	DEF_SoulWeapon.GetSoulBoxSprite(DEF.gSoulBox[m_Index]);

			if(DEF.gSoulBoxOpenIndex==m_Index)
			{
				m_UIIconBack.color	=	UG.COLOR(105,86,73);

				if(DEF.gSoulBoxTime==0)
				{
					m_UIWait.gameObject.SetActive(true);
				}
				else if(DEF.gSoulBoxTime==-1)
				{
					m_UIFinish.gameObject.SetActive(true);
				}
				else
				{
					m_UITime.gameObject.SetActive(true);
				}
			}
			else
			{
				// Filled slots that are not being opened show the wait label.
				m_UIWait.gameObject.SetActive(true);
			}
		}
	}

	public void OnClick()
	{
		// Only the opening slot, and only once its time is -1, hands out a box.
		if(DEF.gSoulBox[m_Index]>0 && DEF.gSoulBoxOpenIndex>=0)
		{
			if(DEF.gSoulBoxOpenIndex==m_Index)
			{
				if(DEF.gSoulBoxTime==-1)
				{
					// nGet is read before the slot is cleared; the shop's result popup grants that box's reward.
					int	nGet	=	DEF.gSoulBox[m_Index];

					DEF.gSoulBox[m_Index]	=	0;
					DEF.gSoulBoxTime		=	0;
					DEF.gSoulBoxOpenIndex	=	-1;

					DEF.SAVE();
					m_POPShop.transform.Find("pop_soul_box_result").GetComponent<pop_soul_box_result>().Open(nGet);
				}
				else
				{
					//보상 안 나옴.
				}
			}
			else
			{
				//딴거 무시!
			}
		}
		else
		{
		}
	}
	
	public void Init(int nIndex,pop_soul_shop nShop)
	{
		m_Index		=	nIndex;
		m_POPShop	=	nShop;

		// The back sprite sits on this object and the labels under its "button" child.
		m_UIIconBack			=	transform.GetComponent<UISprite>();
		m_UIIcon				=	transform.Find("icon").GetComponent<UISprite>();

		m_UITime				=	transform.Find("button").Find("time").GetComponent<UILabel>();
		m_UIWait				=	transform.Find("button").Find("wait").GetComponent<UILabel>();
		m_UIFinish				=	transform.Find("button").Find("finish").GetComponent<UILabel>();
		m_UIEmpty				=	transform.Find("button").Find("empty").GetComponent<UILabel>();

		Refresh();
	}
	
	void Update()
	{
		if(m_Index==DEF.gSoulBoxOpenIndex && DEF.gSoulBoxTime>0)
		{
			// The time difference is scaled by 0.001, so a difference of 90000 formats as 90.
			m_StrTime	=	DEF.GetIngTimeFormat((long)((DEF.gSoulBoxTime-DEF.gServerTime)*0.001f));

			if(m_StrTime!=null)
			{
				m_UITime.text	=	m_StrTime;
			}
			else
			{
				// A null string is taken as the countdown having ended. Setting -1 stops this
				// branch and lets OnClick claim the box.
				DEF.gSoulBoxTime	=	-1;

				m_UIFinish.gameObject.SetActive(true);
				m_UITime.gameObject.SetActive(false);
			}
		}
	}
}
