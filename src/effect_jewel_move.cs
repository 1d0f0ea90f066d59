/*
 * Flies a jewel sprite along a spline from a fixed start point to the bag position, then shows its
 * own effect_jewel popup. Awake clones the scene's effect_jewel template under the same parent,
 * hides the template and inits the clone, so each mover owns one popup. Make starts a run only
 * while m_Create is false. Update waits a delay staggered by m_Offset, starts the LeanTween spline
 * once, and hides the sprite when the 0.6 s flight ends. It then either shows the popup or raises
 * effect_bag's full flag if the jewel bag is at its cap, and Init returns the mover to idle.
 */
using UnityEngine;
using System.Text;

public class effect_jewel_move:MonoBehaviour
{
	bool			m_Create;

	bool			m_LastEffect;
	
	/// <summary>
	/// Base delay in seconds before any flight; each unit of m_Offset adds 0.3 s to it.
	/// </summary>
	float			START_MOTION	=	0.05f;

	//----------------------------------

	ScottGarland.BigInteger
						m_Count;

	int				m_Sort;
	
	SpriteRenderer	m_UICoin;
	
	Vector3 		m_TempVec;
	
	Vector3			m_StartVec;
	Vector3			m_MidVec;
	Vector3			m_EndVec;
	
	Vector3[]		m_TempVecList;
	
	int				m_Offset;
	
	//effect
	effect_jewel	m_EffectJewel;

	field 				m_Field;

	//count
	StringBuilder 	m_TempStr	=	new StringBuilder();
	
	float 			m_Frame;
	
	bool			m_Start;
	
	int				m_CoinTimer;
	
	public void Init()
	{
		m_Create		=	false;
		
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Returns true when a run starts and false when this mover is busy, so a caller can try
	/// another mover.
	/// </summary>
	public bool Make(int nIndex,int nSort,ScottGarland.BigInteger nCount,int nOffset)
	{
		if(!m_Create)
		{
			this.gameObject.SetActive(true);

			m_Create	=	true;

			m_LastEffect	=	false;
			
			m_UICoin.enabled=	true;
			
			m_Sort			=	nSort;
			
			m_Count			=	nCount;
			
			m_Offset		=	nOffset;
			
			m_UICoin.sprite	=	m_Field.getJewel(nSort);
			
			m_TempVec.Set(5.84f,0.59f,0);
			
			this.transform.localPosition		=	m_TempVec;
			
			// m_EndVec supplies the first two spline points in Update, so the flight begins where
			// the sprite was placed.
			m_StartVec						=	m_TempVec;
			m_MidVec						=	m_TempVec;
			m_EndVec						=	m_TempVec;
			
			m_Frame			=	0;
			m_Start			=	false;
			
			return true;
		}
		
		return false;
	}

	void Awake()
	{
		m_Field		=	GameObject.Find("UI Root").transform.Find("field").GetComponent<field>();

		m_UICoin		=	transform.GetComponent<SpriteRenderer>();
		
		m_TempVecList		=	new Vector3[5];
		
		effect_jewel eJewel	=	GameObject.Find("UI Root").transform.Find("field").Find("effect_jewel").GetComponent<effect_jewel>();

		m_EffectJewel		=	(effect_jewel)Object.Instantiate(eJewel,eJewel.transform.position,Quaternion.identity);
		
		m_EffectJewel.transform.parent		=	eJewel.transform.parent;
		
		m_TempVec.Set(1.0f,1.0f,1.0f);
		m_EffectJewel.transform.localScale	=	m_TempVec;
		
		eJewel.gameObject.SetActive(false);
		
		m_EffectJewel.Init();
	}
	
	void Update()
	{
		if(m_Create)
		{
			m_Frame	+=	Time.deltaTime;
			
			// For example, offset 2 starts the flight at 0.05 + 0.6 = 0.65 s, and the flight ends
			// at 1.25 s.
			if(m_Frame>=START_MOTION+(((float)m_Offset)*0.3f))
			{
				if(!m_Start)
				{
					m_Start	=	true;
					
					// LeanTween splines treat the first and last points as control points, so the
					// start and end are each given twice to make the path pass through both.
					m_TempVecList[0]	=	m_EndVec;
					m_TempVecList[1]	=	m_EndVec;

					if(DEF.gManagerLevel==0)
					{
						m_TempVecList[2].Set(6.15f+(effect_bag.gTabletPos*0.5f),0.8f,0.0f);
						m_TempVecList[3].Set(6.416f+effect_bag.gTabletPos,0.473f,0.0f);
						m_TempVecList[4].Set(6.416f+effect_bag.gTabletPos,0.473f,0.0f);
					}
					else
					{
						m_TempVecList[2].Set(6.15f+(effect_bag.gTabletPos*0.5f),0.75f,0.0f);
						m_TempVecList[3].Set(6.416f+effect_bag.gTabletPos-0.1f,0.473f,0.0f);
						m_TempVecList[4].Set(6.416f+effect_bag.gTabletPos-0.1f,0.473f,0.0f);
					}
					
					LeanTween.moveSplineLocal(m_UICoin.gameObject,m_TempVecList,0.6f);
				}
				
				if(m_Frame>=START_MOTION+(((float)m_Offset)*0.3f)+0.60f && m_UICoin.enabled)
				{
					m_UICoin.enabled	=	false;
				}
				if(m_Frame>=START_MOTION+(((float)m_Offset)*0.3f)+0.60f)
				{
					if(!m_LastEffect)
					{
						m_LastEffect	=	true;

						// The popup and its jewel gain happen only while the bag total is below
						// the cap for the current bag level; otherwise only effect_bag's full
						// timer is started.
						if(DEF.getJewelTotal<DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel))
						{
							m_EffectJewel.Make(m_Sort,m_Count);
						}
						else
						{
							if(effect_bag.gFullTimer==0)
							{
								effect_bag.gFullTimer		=	1;
							}
						}
					}

					// This check sits inside the end-of-flight block, so the reset always waits
					// for the flight, even when m_Offset pushes the flight's end past 2.05 s.
					if(m_Frame>=START_MOTION+2.0f)
					{
						Init();
					}
				}
			}
		}
	}
}
