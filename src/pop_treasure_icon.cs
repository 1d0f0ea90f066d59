/*
 * Shows one treasure slot of a four-wide grid. Init places the slot from its index. Refresh reads
 * DEF.gTreasure at that index and shows a lock when the value is negative, nothing when it is
 * zero, or a treasure sprite when it is positive. A click on a non-empty slot passes the index to
 * the result popup.
 */
using UnityEngine;

public class pop_treasure_icon : MonoBehaviour 
{
	int				m_Index ;
	Vector3			m_TempVec ;
	UISprite		m_UIIcon ;
	UISprite		m_UILock ;

	public pop_treasure_result	m_POPResult ;

	System.Text.StringBuilder 	m_TempStr = new System.Text.StringBuilder();

	
	void Awake()
	{
		m_UIIcon	= this.transform.Find("icon").GetComponent<UISprite>() ;
		m_UILock	= this.transform.Find("lock").GetComponent<UISprite>() ;
	}
	
	public void Init( int nIndex )
	{
		m_Index	= nIndex ;
		// Four slots per row, 100 units apart: index 5 gives x = -146 + 1*100 = -46 and y = -26 -
		// 1*100 = -126.
		m_TempVec.Set(  (-146 + ((nIndex%4)*100)),  (-26-((nIndex/4)*100)) ,  0  ) ;
		this.transform.localPosition	= m_TempVec ;

		Refresh() ;
	}


	public void Refresh()
	{
		// Both are hidden first, so a zero value leaves the slot blank.
		m_UIIcon.gameObject.SetActive(false) ;
		m_UILock.gameObject.SetActive(false) ;

		if( DEF.gTreasure[m_Index] < 0 )
		{
			m_UILock.gameObject.SetActive(true) ;
		}

		if( DEF.gTreasure[m_Index] > 0 )
		{
			m_UIIcon.gameObject.SetActive(true) ;
			// The builder is cleared and reused; for example, value 3 gives sprite "treasure_3".
			m_TempStr.Remove( 0 , m_TempStr.Length ) ;
			m_TempStr.Append( "treasure_" ) ;
			m_TempStr.Append( DEF.gTreasure[m_Index].ToString() ) ;
			m_UIIcon.spriteName	= m_TempStr.ToString() ;
		}
	}


	public void OnClick()
	{
		if( DEF.gTreasure[m_Index] == 0 )
		{
			return ;	// 빈 슬롯은 실행 안한다.
		}		

		m_POPResult.Open( m_Index , false ) ;
	}


	// Update is called once per frame
	void Update () 
	{
	
	}
}
