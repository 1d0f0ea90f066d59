/*
 * Runs a periodic gift on the field. After 180 seconds of idle time a gift sprite drops in and
 * bobs for five seconds, then flies back up unless tapped. A tap grants cash or jewels at random,
 * with cash getting rarer on each collection, and floats a reward label upward in a coroutine.
 * m_State holds the cycle: 0 idle and counting, 1 shown, 2 leaving until MoveOutAfter returns it
 * to 0.
 */
using UnityEngine;
using System.Text;
using System.Collections;
using ScottGarland;

public class field_gift : MonoBehaviour
{
	public static int gADMOB_PlayCount	= 10000;
	public static int gADMOB_TapCount	= 10000;
	public static int gADMOB_Show 		= 10000;

	private UILabel m_UICash;
	private UILabel m_UIJewel;
	private UISprite m_UIJewelIcon;

	private UISprite m_UIGift;
	/// <summary>
	/// Blocks new taps until GetEffect finishes, after 50 steps of at least 0.015 s each.
	/// </summary>
	private bool m_ClickGet = false;
	private int m_Sort;

	private Vector3 m_TempVec;
	private Vector3[] m_TempVecList = new Vector3[7];

	private UISprite m_UITouch;
	private int m_State = 0;
	private float m_Frame;
	private float m_WaitFrame = 0;
	private const int MAKE_TIME_GAB = 180;			// 3분
	/// <summary>
	/// Collections made by this instance; each one widens the roll range.
	/// </summary>
	private int m_GetCount = 0;

	private int m_Timer;
	private StringBuilder m_TempStr = new StringBuilder();

//================================================================================
//  편의I        _    ____ _____ ___ ___  _   _____
//              / \  |  _ \_   _|_ _/ _ \| \ | |_   _|
//             / _ \ | | | || |  | | | | |  \| | | |
//            / ___ \| |_| || |  | | |_| | |\  | | |
//           /_/   \_\____/ |_| |___\___/|_| \_| |_|
//================================================================================
	public void OnClick_Get()
	{
		m_UITouch.gameObject.SetActive(false);

		if(!m_ClickGet)
		{
			m_ClickGet = true;

			DEF.gAver3Min++;

			m_GetCount++;
			// A tap while shown snaps the gift back to y 300 and returns to idle without running
			// the out spline.
			if(m_State == 1)
			{
				m_TempVec.Set(0f, 300f, 0f);
				m_UIGift.transform.localPosition = m_TempVec;
				m_State = 0;
			}

			// The range grows by 5 per collection and cash needs a roll below 50. On the first tap
			// that is 50 of 105, about 48%; on the tenth, 50 of 150, about 33%.
			int t_Rank = UnityEngine.Random.Range(0, 10000) % (100 + m_GetCount * 5);
			if(t_Rank < 50)
			{
				m_Sort = 0;
				m_UICash.gameObject.SetActive(true);
				m_TempVec = m_UICash.transform.localPosition;
				m_TempVec.y = 0f;
				m_UICash.transform.localPosition = m_TempVec;

				DEF.UseCash(15L);
			}
			else
			{
				m_Sort = 1;
				m_UIJewel.gameObject.SetActive(true);
				m_TempVec = m_UIJewel.transform.localPosition;
				m_TempVec.y = 0f;
				m_UIJewel.transform.localPosition = m_TempVec;

				// The icon name uses the 1-based jewel index, so index 0 shows jewel_1.
				int t_Index = DEF_Balancing_Jewel.MakeJewel();

				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("jewel_");
				m_TempStr.Append((t_Index + 1).ToString());
				m_UIJewelIcon.spriteName = m_TempStr.ToString();

				// The amount is three times getFromMonster(false), kept as a BigInteger and shown
				// shortened.
				BigInteger t_jewel = DEF_Balancing_Jewel.getFromMonster(false) * (BigInteger)3;
				DEF.UseJewel(t_Index, t_jewel);

				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("+");
				m_TempStr.Append(DEF_String.ShowShort(t_jewel.ToString()));
				m_UIJewel.text = m_TempStr.ToString();
			}

			StartCoroutine(GetEffect());
		}
	}

	private IEnumerator GetEffect()
	{
		int t_Timer = 0;
		// Each step raises the visible label by 0.5, 25 in all; then both labels hide and taps are
		// accepted again.
		while(t_Timer < 50)
		{
			t_Timer++;

			yield return new WaitForSeconds(0.015f);

			if(m_Sort == 0)
			{
				m_TempVec = m_UICash.transform.localPosition;
				m_TempVec.y += 0.5f;
				m_UICash.transform.localPosition = m_TempVec;
			}
			else
			{
				m_TempVec = m_UIJewel.transform.localPosition;
				m_TempVec.y += 0.5f;
				m_UIJewel.transform.localPosition = m_TempVec;
			}
		}

		m_UICash.gameObject.SetActive(false);
		m_UIJewel.gameObject.SetActive(false);
		m_ClickGet = false;
		yield return null;
	}

	private void Make()
	{
		m_UITouch.gameObject.SetActive(true);

		// The first and last points are repeated to act as spline control points. The gift drops
		// from 300 through 70, overshoots to -10, rebounds to 10 and settles at 0 in 0.3 s.
		m_TempVecList[0].Set(0f, 300f, 0f);
		m_TempVecList[1].Set(0f, 300f, 0f);
		m_TempVecList[2].Set(0f, 70f, 0f);
		m_TempVecList[3].Set(0f, -10f, 0f);
		m_TempVecList[4].Set(0f, 10f, 0f);
		m_TempVecList[5].Set(0f, 0f, 0f);
		m_TempVecList[6].Set(0f, 0f, 0f);
		LeanTween.moveSplineLocal(m_UIGift.gameObject, m_TempVecList, 0.30f);
	}

	private void Out()
	{
		// The reverse path rises from 0 through 40, 70 and 90 to 300 in 0.2 s.
		m_TempVecList[6].Set(0f, 300f, 0f);
		m_TempVecList[5].Set(0f, 300f, 0f);
		m_TempVecList[4].Set(0f, 90f, 0f);
		m_TempVecList[3].Set(0f, 70f, 0f);
		m_TempVecList[2].Set(0f, 40f, 0f);
		m_TempVecList[1].Set(0f, 0f, 0f);
		m_TempVecList[0].Set(0f, 0f, 0f);
		LeanTween.moveSplineLocal(m_UIGift.gameObject, m_TempVecList, 0.20f);
		StartCoroutine(MoveOutAfter());
	}

	private IEnumerator MoveOutAfter()
	{
		// Waits the length of the out spline before going idle again.
		yield return new WaitForSeconds(0.20f);
		m_State = 0;
		yield return null;
	}

	private void Awake()
	{
		m_UICash 		= transform.Find("cash").GetComponent<UILabel>();
		m_UIJewel 		= transform.Find("jewel").GetComponent<UILabel>();
		m_UIJewelIcon	= m_UIJewel.transform.Find("icon").GetComponent<UISprite>();

		m_UIGift 		= transform.Find("gift").GetComponent<UISprite>();
		m_UITouch		= m_UIGift.transform.Find("touch").GetComponent<UISprite>();
	}

	private void Update()
	{
		if(m_State == 0)
		{
			m_Frame += Time.deltaTime;
			// m_Frame grows only in state 0 and is reset at Make, so the next gift comes 180 s
			// after the previous one has gone.
			if(m_Frame >= MAKE_TIME_GAB)
			{
				m_Frame = 0;
				m_WaitFrame = 0f;
				m_State = 1;

				m_Timer = 0;
				Make();
			}			
		}
		else if(m_State == 1)
		{
			// State 2 has no branch here; only MoveOutAfter leaves it.
			m_WaitFrame += Time.deltaTime;
			if(m_WaitFrame >= 5f)
			{
				m_State = 2;
				Out();
			}
			else
			{
				// Bobbing is counted in frames: 10 frames moving down 0.3 each, then 10 moving up,
				// a 3-unit swing.
				m_Timer++;

				m_TempVec = m_UIGift.transform.localPosition;
				if(m_Timer % 20 < 10)
				{
					m_TempVec.y -= 0.3f;
				}
				else
				{
					m_TempVec.y += 0.3f;
				}
				m_UIGift.transform.localPosition = m_TempVec;
			}
		}
	}
}
