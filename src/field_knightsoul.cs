/*
 * Keeps a soul counter and two gauge bars in step with values held in DEF and DEF_Balancing. Awake
 * finds the label on this object and two child gauges, each with its own count label. FixedUpdate
 * then compares the live values with cached copies and rewrites a widget only when its source has
 * changed. One shared StringBuilder formats the "current/max" captions.
 */
using UnityEngine;

public class field_knightsoul : MonoBehaviour {

	UILabel			m_UICount;

	UILabel			m_UIMaxKnight;
	UILabel			m_UIMaxSuperCrt;

	UISprite		m_UIGageKnight;
	UISprite		m_UIGageSuperCrt;

	System.Text.StringBuilder mTempStr = new System.Text.StringBuilder();

	/// <summary>
	/// The -1 starting values force the first FixedUpdate to write every widget, as long as no
	/// source value is itself -1.
	/// </summary>
	long			mCheckSoul			=-1;
	long			mCheckMax			=-1;
	long			mCheckMaxBounce 	=-1;
	long			mCheckCrt 			=-1;

	void			Awake()
	{
		m_UICount		= transform.GetComponent<UILabel>();

		m_UIGageKnight 	= transform.Find("knight_gage").GetComponent<UISprite>();
		m_UIGageSuperCrt= transform.Find("supercrt_gage").GetComponent<UISprite>();

		m_UIMaxKnight 	= m_UIGageKnight.transform.Find("count").GetComponent<UILabel>();
		m_UIMaxSuperCrt	= m_UIGageSuperCrt.transform.Find("count").GetComponent<UILabel>();
	}

	void			FixedUpdate()
	{
		if(mCheckSoul != DEF.KnightSoul)
		{
			mCheckSoul 	= DEF.KnightSoul;
			m_UICount.text = mCheckSoul.ToString();
		}

		if(mCheckMax != DEF.gKnightOnceCount || mCheckMaxBounce != DEF_Balancing.MAX_KNIGHT_COUNT)
		{
			mCheckMax 	= DEF.gKnightOnceCount;
			mCheckMaxBounce = DEF_Balancing.MAX_KNIGHT_COUNT;

			// Copying into a float first makes the division fractional: 3 knights of a maximum of
			// 10 gives a fill of 0.3 and the caption "3/10".
			float fKnightValue = DEF.gKnightOnceCount;
			fKnightValue /= DEF_Balancing.MAX_KNIGHT_COUNT;
			m_UIGageKnight.fillAmount = fKnightValue;

			mTempStr.Remove(0,mTempStr.Length);
			mTempStr.Append(DEF.gKnightOnceCount.ToString());
			mTempStr.Append("/");
			mTempStr.Append(DEF_Balancing.MAX_KNIGHT_COUNT.ToString());
			m_UIMaxKnight.text = mTempStr.ToString();
		}

		if(mCheckCrt != DEF.gSuperCrtCount)
		{
			mCheckCrt 	= DEF.gSuperCrtCount;

			float fSuperCrtValue = mCheckCrt;

			fSuperCrtValue /= DEF.getStoneValue(DEF.SoulStone.SUPERCRT);
			m_UIGageSuperCrt.fillAmount = fSuperCrtValue;

			mTempStr.Remove(0,mTempStr.Length);
			mTempStr.Append(mCheckCrt.ToString());
			mTempStr.Append("/");
			mTempStr.Append(DEF.getStoneValue(DEF.SoulStone.SUPERCRT).ToString());
			m_UIMaxSuperCrt.text = mTempStr.ToString();
		}
	}
}
