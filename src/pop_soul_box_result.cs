/*
 * Shows the result popup for an opened soul box. Awake caches the popup, icon and label
 * components. Open takes its count from the box sort, grants the items through DEF and saves.
 * Close hides the popup.
 */
using UnityEngine;
using System.Text;

public class pop_soul_box_result : MonoBehaviour {

	int m_Count = 0;
	int m_Level = 0;
	int m_Plus = 0;
	/// <summary>
	/// Several names share a value: PLUS, PLUSARMOR and BLESS are all 2, so they compare equal, and
	/// RUBY follows on from 3 as 4.
	/// </summary>
	enum SORT { BASE = 1, PLUS = 2, PLUS2 = 3, PLUSARMOR = 2, PLUSARMOR2 = 3, BLESS = 2, BLESS2 = 3, RUBY, SWORD, DEFENSE, HELMET, ARMOR, SHIRT, PANT }

	motion_pop				m_UIPOP = null;
	UISprite				m_UIReward = null;
	UILabel					m_UIRewardName = null;
	UILabel					m_UIRewardPlus = null;
	UILabel					m_UIRewardLevel = null;
	SORT					m_RewardSort;
	StringBuilder			m_TempStr = new StringBuilder();
	// Use this for initialization

	void Awake()
	{
		m_UIPOP			= transform.Find("pop").GetComponent<motion_pop>();
		m_UIReward		= m_UIPOP.transform.Find("icon").GetComponent<UISprite>();
		m_UIRewardName	= m_UIPOP.transform.Find("name").GetComponent<UILabel>();
		m_UIRewardPlus	= m_UIReward.transform.Find("plus").GetComponent<UILabel>();
		m_UIRewardLevel	= m_UIReward.transform.Find("level").GetComponent<UILabel>();
	}

	public void Open( int nBoxSort )
	{
		this.gameObject.SetActive( true );
        m_UIPOP.Play();


		// Sort 1 gives 20 and sort 2 gives 12; any other value, including 0 or a negative, gives
		// 5.
		switch( nBoxSort )
		{
		case 1:
			m_Count = 20;
			break;
		case 2:
			m_Count = 12;
			break;
		default:
			m_Count = 5;
			break;
		}
		
		m_UIRewardPlus.text		= string.Empty;
		m_UIRewardLevel.text	= string.Empty;

		// The builder is reused across calls, so it is emptied here.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_UIReward.spriteName = DEF_SoulWeapon.GetShopElseSprite( 3 );
		m_TempStr.Append( GLOBAL.SOULITEM_PLUS );
		m_TempStr.Append( " " );
		m_TempStr.Append( m_Count.ToString() );
		m_TempStr.Append( "개" );
		m_RewardSort = SORT.BLESS;
		// Item kind 3 matches the icon, and the count matches the label.
		DEF.UseSoulItemElse_OLD( 3, m_Count );
		m_UIRewardName.text = m_TempStr.ToString();

		DEF.SAVE();
	}

	public void Close()
	{
		this.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
