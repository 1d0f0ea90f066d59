/*
 * Draws soul weapons, either one or ten at a time, stores them and animates the reveal. In single
 * mode Open rolls one weapon of the requested kind, hides the grid and sets m_Touch to 9 at once,
 * so the popup can be closed right away. In ten mode it rolls each slot, adds all ten weapons,
 * calls DEF.SAVE once, and FixedUpdate then reveals the icons one by one. Whether the single icon
 * is active decides which animation FixedUpdate runs. Init must run first, since it stores the
 * shop that OnClick_Retry calls back.
 */
using UnityEngine;

public class pop_soul_gatcha_weapon : MonoBehaviour 
{
	private UIGrid m_UIGrid;
	private UISprite[] m_UIIcon;
	private UISprite m_UIJustOneIcon;
	private UILabel m_UICash;
	private UILabel m_UISoul;

	private bool m_Big;
	private int m_Touch;
	private int m_JustOneTimer;
	
	private pop_soul_shop	m_POPShop;
	
	private int[] m_Timer = new int[10];
	private int[] m_Index = new int[10];
	private	int[] m_Grade = new int[10];
	private int[] m_Sort = new int[10];
	
	private Vector3 m_TempVec = new Vector3();

	public void Open (bool nBig, bool nOne, DEF.SoulWeapon nSort)
	{
		m_Big = nBig;
		m_Touch= 0;
		gameObject.SetActive(true); 

		if(nOne)
		{
			m_Touch	= 9;
			m_JustOneTimer	= 0;
			m_UIJustOneIcon.gameObject.SetActive(true);
			
			int tData	= Random.Range(0,100000)%10000;
			
			// The roll's parity adds 0 or 6 to the kind's value; for example kind 2 with roll 4567
			// gives level 8. The same roll then picks the grade: 0 at 90%, 1 at 9%, 2 at 0.9% and
			// 3 at 0.1%.
			int tLevel		= tData%2*6 + (int)nSort;
			
			int tGrade	= 0;
			
			if(tData < 9000)
			{
				tGrade = 0;
			}
			else if(tData < 9900)
			{
				tGrade = 1;
			}
			else if(tData < 9990)
			{
				tGrade = 2;
			}
			else
			{
				tGrade = 3;
			}
			
			DEF.SoulWeaponListAdd(nSort,new struct_soulmode_weapon(tLevel,tGrade,0,0,0));
			DEF.SAVE ();
			
			m_UIJustOneIcon.spriteName	= DEF_Balancing_SoulMode.SpriteNameWeapon(tLevel,tGrade);
			
			m_UIGrid.gameObject.SetActive(false);
			return;
		}
		
		m_UIJustOneIcon.gameObject.SetActive(false);
		m_UIGrid.gameObject.SetActive(true);
		
		for(int i=0;i<m_Timer.Length;i++)
		{
			m_Timer[i]	= (10-i)*5;
			m_UIIcon[i].alpha	= 0;
		}
		
		if(m_Big)
		{
			m_UICash.gameObject.SetActive(false);
			m_UISoul.gameObject.SetActive(true);
			
			// Kind 0 shows 3000 and any other kind shows 2000. Big draws use the soul label and
			// small draws the cash label.
			if((int)nSort==0)
			{
				m_UISoul.text	= "3000";
			}
			else
			{
				m_UISoul.text	= "2000";
			}
			
			bool		tGradeCheck	= false;
			
			for(int i=0;i<m_Index.Length;i++)
			{
				int		tSort	= Random.Range(0,100000) % 10000;

				// For kind 0 every slot is kind 0. For any other requested kind, each slot draws a
				// kind from 1 to 4 uniformly.
				if((int)nSort==0)
					m_Sort[i]	= (int)nSort;
				else				
					m_Sort[i]	= 1+Random.Range(0,1000)%4;
				
				// One roll sets both the parity offset and the grade. Big draws give grade 1 at
				// 90%, 2 at 9%, 3 at 0.95% and 4 at 0.05%.
				m_Index[i]	= tSort%2*6 + m_Sort[i];
				
				if(tSort < 9000)
				{
					m_Grade[i]	= 1;
				}
				else if(tSort < 9900)
				{
					m_Grade[i]	= 2;
					
					tGradeCheck	= true;
				}
				else if(tSort < 9995)
				{
					m_Grade[i]	= 3;
	
					tGradeCheck	= true;
				}
				else
				{
					m_Grade[i]	= 4;
					
					tGradeCheck	= true;
				}
			}
			
			if(!tGradeCheck)
			{
				// If every slot rolled grade 1, one slot from 0 to 9 is raised to grade 3.
				int i	= (Random.Range(0,100000) % 10000 ) % m_Index.Length;
				
				m_Grade[i]	= 3;
			}
		}
		else
		{
			m_UICash.gameObject.SetActive(true);
			m_UISoul.gameObject.SetActive(false);
			
			if((int)nSort==0)
			{
				m_UICash.text	= "3000";
			}
			else
			{
				m_UICash.text	= "2000";
			}
			
			for (int i = 0; i < m_Index.Length; i++) 
			{
				int		tSort	= Random.Range(0,100000) % 10000;

				if((int)nSort==0)
					m_Sort[i]	= (int)nSort;
				else				
					m_Sort[i]	= 1+Random.Range(0,1000)%4;
					
				m_Index[i]	= tSort%2*6 + m_Sort[i];
				
				// Small draws give grade 0 at 90%, 1 at 9% and 2 at 1%, with no guaranteed slot.
				if(tSort < 9000)
				{
					m_Grade[i]	= 0;
				}
				else if(tSort < 9900)
				{
					m_Grade[i]	= 1;
				}
				else
				{
					m_Grade[i]	= 2;
				}
			}
		}

		for(int i=0;i<m_Index.Length;i++)
		{
			// Each weapon goes to the list of its own drawn kind, not the requested kind.
			DEF.SoulWeaponListAdd((DEF.SoulWeapon)m_Sort[i],new struct_soulmode_weapon(m_Index[i],m_Grade[i],0,0,0));
			
			m_UIIcon[i].spriteName	= DEF_Balancing_SoulMode.SpriteNameWeapon(m_Index[i],m_Grade[i]);
		}

		DEF.SAVE ();
		m_UIGrid.Reposition();
	}

	public void OnClick_Close()
	{
		if(m_Touch == 9)
		{
			gameObject.SetActive(false); 
		}
	}
	
	public void OnClick_Retry()
	{
		if(m_Touch	== 9)
		{
			// Hides this popup, then calls the shop's big or small weapon draw according to the
			// mode of the last Open.
			OnClick_Close();
			
			if(m_Big)
				m_POPShop.OnClick_Gatcha_Weapon_Big();
			else
				m_POPShop.OnClick_Gatcha_Weapon_Small();
		}
	}

	public void Init(pop_soul_shop	nPOPShop)
	{
		m_POPShop	= nPOPShop;

		m_UIGrid = transform.Find("Grid").GetComponent<UIGrid>();

		m_UIIcon = new UISprite[10];
		
		UISprite	tIcon	= m_UIGrid.transform.Find("icon").GetComponent<UISprite>();

		for(int i=0;i<m_UIIcon.Length;i++)
		{
			m_UIIcon[i]	= Instantiate(tIcon,tIcon.transform.position,Quaternion.identity) as UISprite;
			m_UIIcon[i].transform.parent	= tIcon.transform.parent;
			m_UIIcon[i].gameObject.SetActive(true);
		}

		tIcon.gameObject.SetActive(false);
		
		m_UIJustOneIcon	= transform.Find("just_one_icon").GetComponent<UISprite>();
		
		m_UICash		= transform.Find("button_cash").Find("cash").GetComponent<UILabel>();
		m_UISoul		= transform.Find("button_cash").Find("soul").GetComponent<UILabel>();
	}
	
	private void FixedUpdate()
	{
		// In the ten-draw reveal each icon shows 5 ticks after the previous one and runs the scale
		// curve 0.9 to 1.08, then 1.1 to 1.01, then 1. m_Touch reaches 9 once the last icon
		// settles.
		if(!m_UIJustOneIcon.gameObject.activeSelf)
		{
			for(int i=0;i<m_Timer.Length;i++)
			{
				m_Timer[i]++;
	
				if(m_Timer[i]	> 50)
				{
					int timer	= m_Timer[i]-50;
	
					if(timer < 10)
					{
						m_TempVec.Set(0.9f + 0.02f*timer,0.9f + 0.02f*timer,0.9f + 0.02f*timer);
					}
					else if(timer < 20)
					{
						m_TempVec.Set(1.1f - 0.01f*(timer-10),1.1f - 0.01f*(timer-10),1.1f - 0.01f*(timer-10));
					}
					else
					{
						m_Touch	= i;
	
						m_TempVec.Set(1,1,1);
					}
	
					m_UIIcon[i].transform.localScale	= m_TempVec;
					m_UIIcon[i].alpha	= 1;
				}
				else
				{
					m_UIIcon[i].alpha	= 0;
				}
			}
		}
		else
		{
			// The single icon runs the same curve once, driven by m_JustOneTimer, which Open
			// resets to 0.
			m_JustOneTimer++;
			
			if(m_JustOneTimer < 10)
			{
				m_TempVec.Set(0.9f + 0.02f*m_JustOneTimer,0.9f + 0.02f*m_JustOneTimer,0.9f + 0.02f*m_JustOneTimer);
			}
			else if(m_JustOneTimer < 20)
			{
				m_TempVec.Set(1.1f - 0.01f*(m_JustOneTimer-10),1.1f - 0.01f*(m_JustOneTimer-10),1.1f - 0.01f*(m_JustOneTimer-10));
			}
			else
			{
				m_TempVec.Set(1,1,1);
			}
			
			m_UIJustOneIcon.transform.localScale	= m_TempVec;
			m_UIJustOneIcon.alpha	= 1;
		}
	}
}
