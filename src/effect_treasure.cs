/*
 * Shows a collectable treasure sprite on the field. Init caches the sprite renderers and the field
 * sprite source. Make rolls a reward kind and flies the sprite in along a short arc. A tap, or an
 * automatic collect after two seconds, credits DEF.GetTreasure and fades the sprite out. m_Make
 * and m_GetTimer together hold the state (idle, waiting for a tap, or fading), and Make uses the
 * renderers Init looks up, so Init has to run first.
 */
using UnityEngine;

public class effect_treasure : MonoBehaviour
{

	/// <summary>
	/// Reward kind 1 to 4, chosen in Make and handed to DEF.GetTreasure when collected.
	/// </summary>
	private int m_Sort = 0;

	private Vector3 m_TempVec;
	/// <summary>
	/// Spline points for the fly-in: start, start, middle, end, end.
	/// </summary>
	private Vector3[] m_TempVecList = new Vector3[5];
	private Vector3 m_StartVec;
	private Vector3 m_MidVec;
	private Vector3 m_EndVec;

	private bool m_Make = false;
	/// <summary>
	/// 0 while waiting for a tap; from 1 it counts fade frames up to 20.
	/// </summary>
	private int m_GetTimer = 0;				//획득타이머
	/// <summary>
	/// Seconds since Make while waiting; reaching 2 triggers the automatic collect.
	/// </summary>
	private float m_Frame = 0f;

	private field m_Field;

	private SpriteRenderer m_UITreasure;
	private SpriteRenderer m_UINumber;


//================================================================================
//  편의I        _    ____ _____ ___ ___  _   _____
//              / \  |  _ \_   _|_ _/ _ \| \ | |_   _|
//             / _ \ | | | || |  | | | | |  \| | | |
//            / ___ \| |_| || |  | | |_| | |\  | | |
//           /_/   \_\____/ |_| |___\___/|_| \_| |_|
//================================================================================
	public bool IsShow()
	{
		// True only while made and not yet fading.
		if(m_Make && m_GetTimer == 0)
			return true;
		return false;
	}
	public void Show()
	{
		if(m_Make)
		{
			gameObject.SetActive(true);
		}
	}
	public void Hidden()
	{
		if(m_Make)
		{
			gameObject.SetActive(false);
		}
	}
	public void Make()
	{
		// A second Make while one is showing neither rerolls nor restarts the flight.
		if(m_Make)
			return;

		m_Make = true;
		gameObject.SetActive(true);
		// The number sprite stays hidden until the treasure is collected.
		m_UINumber.gameObject.SetActive(false);

		m_UITreasure.color = UG.COLOR(255,255,255,1f);
		m_UINumber.color = UG.COLOR(255,255,255,1f);
		// Range gives 0 to 9999, so the modulo changes nothing. Below 500 gives sort 1 when
		// gLessVideoAD is false, otherwise sort 2. Below 7000 gives sort 2, below 9500 sort 3, and
		// the rest sort 4. For example, 7200 gives sort 3 and treasure sprite 2.
		int t_Rank = UnityEngine.Random.Range(0, 10000) % 10000;
		if(t_Rank < 7000)
		{
			if(t_Rank < 500 && !MyUnityAds.gLessVideoAD)
			{
				m_Sort = 1;
				m_UITreasure.sprite = m_Field.getTreasure(0);
			}
			else
			{
				m_Sort = 2;
				m_UITreasure.sprite = m_Field.getTreasure(1);
			}
		}
		else if(t_Rank < 9500)
		{
			m_Sort = 3;
			m_UITreasure.sprite = m_Field.getTreasure(2);
		}
		else
		{
			m_Sort = 4;
			m_UITreasure.sprite = m_Field.getTreasure(3);
		}

		m_StartVec.Set(5.85f, 0.5f, 0f);
		m_EndVec.Set(6.1f, 0.42f, 0f);
		// Middle x is (5.85 + 6.1) / 2 = 5.975, and its y of 0.65 sits above both ends, so the
		// path arcs upward.
		m_MidVec.Set(Vector3.Lerp(m_StartVec, m_EndVec, 0.5f).x, 0.65f, 0f);

		transform.localPosition = m_StartVec;
		// LeanTween splines treat the first and last points as control points, so repeating them
		// makes the curve begin at the start and end at the end within 0.2 s.
		m_TempVecList[0] = m_StartVec;
		m_TempVecList[1] = m_StartVec;
		m_TempVecList[2] = m_MidVec;
		m_TempVecList[3] = m_EndVec;
		m_TempVecList[4] = m_EndVec;
		LeanTween.moveSplineLocal(gameObject, m_TempVecList, 0.20f);
		
		m_Frame = 0f;
		m_GetTimer = 0;
	}
	public void OnClick_Touch()
	{
		// Collecting needs a made, non-fading treasure and a DEF treasure count below the max.
		// Otherwise nothing happens, and Update simply retries every two seconds.
		if(m_Make && m_GetTimer == 0 && DEF.GetTreasureCount < DEF.GetTreasureMax)
		{
			m_GetTimer = 1;
			DEF.GetTreasure(m_Sort);
			m_UINumber.gameObject.SetActive(true);	
		}
	}
//================================================================================
//  편의I         ____ _     ___ ____ _____
//               / ___| |   |_ _/ ___|_   _|
//              | |   | |    | | |     | |
//              | |___| |___ | | |___  | |
//               \____|_____|___\____| |_|
//================================================================================
	public void OnClick_Remove()
	{
		if(m_Make)
		{
			// Starts the same fade as a collect but never calls DEF.GetTreasure.
			m_GetTimer = 1;
		}
	}

//================================================================================
//  편의I     _____ _   _ ___ _____
//           |_   _| \ | |_ _|_   _|
//             | | |  \| || |  | |
//             | | | |\  || |  | |
//             |_| |_| \_|___| |_|
//================================================================================
	public void Init()
	{
		// Needs a "UI Root" object with a "field" child, and a "number" child under this object.
		m_Field = GameObject.Find("UI Root").transform.Find("field").GetComponent<field>();
		m_UITreasure = transform.GetComponent<SpriteRenderer>();
		m_UINumber = transform.Find("number").GetComponent<SpriteRenderer>();
		// Stays inactive until Make.
		gameObject.SetActive(false);
	}
//================================================================================
//  편의I          ____  _____    _    ______   ______
//                |  _ \| ____|  / \  |  _ \ \ / / ___|
//                | | | |  _|   / _ \ | | | \ V /\___ \
//                | |_| | |___ / ___ \| |_| || |  ___) |
//                |____/|_____/_/   \_\____/ |_| |____/
//================================================================================
	private void Update()
	{
		if(m_Make)
		{  
			m_Frame += Time.deltaTime;
			if(m_Frame >= 2f && m_GetTimer == 0)
			{
				m_Frame = 0f;
				OnClick_Touch();
			}
		}

		// The timer is increased before use, so the first fade frame has alpha 0.9 and frame 20
		// reaches 0. Over those 19 frames the sprite rises 0.095.
		if(m_GetTimer > 0)
		{
			m_GetTimer++;

			m_TempVec = transform.localPosition;
			m_TempVec.y += 0.005f;
			transform.localPosition = m_TempVec;

			m_UITreasure.color = UG.COLOR(255,255,255,1f - 0.05f * m_GetTimer);
			m_UINumber.color = UG.COLOR(255,255,255,1f - 0.05f * m_GetTimer);

			if(m_GetTimer >= 20)
			{
				// Clearing m_Make lets Make run again; the game object itself is left active.
				m_GetTimer = 0;
				m_Make = false;
			}
		}
	}
}
