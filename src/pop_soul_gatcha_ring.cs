/*
 * Rolls ten soul stones each time it is opened, stores them and plays a staggered reveal. Open
 * picks each slot's kind through SetRingSort and its grade from weighted bands. It adds every
 * stone to the DEF list for its kind, sets the ring and backing sprites, then calls DEF.SAVE once.
 * FixedUpdate pops the icons in one after another. Init must run before Open, because it creates
 * the ten icons that Open and FixedUpdate index.
 */
using UnityEngine;

public class pop_soul_gatcha_ring : MonoBehaviour 
{
	private UIGrid m_UIGrid;
	private UISprite[] m_UIIcon;
	private UISprite[] m_UIIconBack;

	private bool m_Big;
	private int m_Touch;
	
	private DEF.SoulStone[] m_Index = new DEF.SoulStone[10];
	private	int[] m_Grade = new int[10];
	private int[] m_Timer = new int[10];
	
	private Vector3 m_TempVec = new Vector3();

	public void Open (bool nBig)
	{
		m_Big = nBig;
		m_Touch= 0;
		gameObject.SetActive(true); 
	
		for(int i=0;i<m_Timer.Length;i++)
		{
			// Start values run from 50 down to 5, so icon 0 shows on the first tick and each later
			// icon five ticks after the one before it.
			m_Timer[i]	= (10-i)*5;
			m_UIIcon[i].alpha	= 0;
		}

		if(m_Big)
		{
			bool		tGradeCheck	= false;
			
			for(int i=0;i<m_Index.Length;i++)
			{
				SetRingSort(i);
				
				// Random.Range excludes its upper bound, so this gives 0 to 9999. In big mode 90%
				// of rolls give grades 3 to 5, 9% give 6 to 8, 0.95% give 9 to 11 and 0.05% give
				// 12 to 14; for example 9124 gives 6 + 9124 % 3 = 7.
				int		tGrade	= Random.Range(0,100000) % 10000;

				if(tGrade < 9000)
				{
					m_Grade[i]	= 3+tGrade%3;
				}
				else if(tGrade < 9900)
				{
					m_Grade[i]	= 6+tGrade%3;
					
					tGradeCheck	= true;
				}
				else if(tGrade < 9995)
				{
					m_Grade[i]	= 9+tGrade%3;
	
					tGradeCheck	= true;
				}
				else
				{
					m_Grade[i]	= 12+tGrade%3;
					
					tGradeCheck	= true;
				}
			}
			
			// If no stone rolled above the lowest band, one random slot is set to 6, which is the
			// lowest grade of the next band.
			if(!tGradeCheck)
			{
				// Reduces a fresh roll to a slot index from 0 to 9.
				int i	= (Random.Range(0,100000) % 10000 ) % m_Index.Length;
				
				m_Grade[i]	= 6;
			}
		}
		else
		{
			for (int i = 0; i < m_Index.Length; i++) 
			{
				SetRingSort(i);
				
				// Small mode gives grades 0 to 2 at 90%, 3 to 5 at 9% and 6 to 8 at 1%, with no
				// guaranteed slot.
				int		tGrade	= Random.Range(0,100000) % 10000;

				if(tGrade < 9000)
				{
					m_Grade[i]	= tGrade%3;
				}
				else if(tGrade < 9900)
				{
					m_Grade[i]	= 3+tGrade%3;
				}
				else
				{
					m_Grade[i]   = 6+tGrade%3;
				}
			}
		}
		
		for(int i=0;i<m_Index.Length;i++)
		{
			DEF.GetSoulStoneList(m_Index[i]).Add(new struct_soulstone(m_Grade[i]));
			
			m_UIIcon[i].spriteName=DEF_Balancing_SoulMode.SpriteNameRing((int)m_Index[i]);
			m_UIIconBack[i].spriteName=DEF_Balancing_SoulMode.SpriteNameStoneBack(m_Grade[i]);
		}

		DEF.SAVE ();
		m_UIGrid.Reposition();
	}

	public void OnClick_Close()
	{
		// m_Touch becomes 9 only once icon 9 has finished its animation, 65 ticks after Open.
		if(m_Touch == 9)
		{
			gameObject.SetActive(false); 
		}
	}

	private void SetRingSort(int nIndex)
	{
		// Weights out of 10000 are ATT 9%, CRT 20%, PET_ATT 9%, PET_CRT, GOLD, MONGOLD and JEWEL
		// 10% each, and SUPERCRT for the remaining 22%.
		int tSort	= Random.Range(0,100000) % 10000;
		
		if(tSort < 900)
		{
			m_Index[nIndex]	= DEF.SoulStone.ATT;
		}
		else if(tSort < 2900)
		{
			m_Index[nIndex]	= DEF.SoulStone.CRT;
		}
		else if(tSort < 3800)
		{
			m_Index[nIndex]	= DEF.SoulStone.PET_ATT;
		}
		else if(tSort < 4800)
		{
			m_Index[nIndex]	= DEF.SoulStone.PET_CRT;
		}
		else if(tSort < 5800)
		{
			m_Index[nIndex]	= DEF.SoulStone.GOLD;
		}
		else if(tSort < 6800)
		{
			m_Index[nIndex]	= DEF.SoulStone.MONGOLD;
		}
		else if(tSort < 7800)
		{
			m_Index[nIndex]	= DEF.SoulStone.JEWEL;
		}
		else if(tSort < 7800)
		{
			m_Index[nIndex]	= DEF.SoulStone.EMBLE;
		}
		else
		{
			m_Index[nIndex]	= DEF.SoulStone.SUPERCRT;
		}
	}
	
	public void Init()
	{
		m_UIGrid = transform.Find("Grid").GetComponent<UIGrid>();

		m_UIIcon = new UISprite[10];
		m_UIIconBack = new UISprite[10];
		
		UISprite	tIcon	= m_UIGrid.transform.Find("icon").GetComponent<UISprite>();

		for(int i=0;i<m_UIIcon.Length;i++)
		{
			m_UIIcon[i]	= Instantiate(tIcon,tIcon.transform.position,Quaternion.identity) as UISprite;
			m_UIIcon[i].transform.parent	= tIcon.transform.parent;
			m_UIIcon[i].gameObject.SetActive(true);

			m_UIIconBack[i]	= m_UIIcon[i].transform.Find("back").GetComponent<UISprite>();
		}

		tIcon.gameObject.SetActive(false);
	}

	private void FixedUpdate()
	{
		for(int i=0;i<m_Timer.Length;i++)
		{
			m_Timer[i]++;

			// In the 20 ticks after an icon appears, its scale rises from 0.9 to 1.08, falls from
			// 1.1 to 1.01, then stays at 1. The loop leaves m_Touch at the highest index that has
			// settled.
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
}
