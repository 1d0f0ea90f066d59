/*
 * Lists gifts from DEF.gGiftList using a pool of 20 row objects cloned from a template row at
 * Init. RefreshList splits the list on '@' and skips the empty first piece. It fills one pooled
 * row per entry, or shows the empty label when nothing follows the first piece. BackKey tells the
 * parent popup whether the result popup is open.
 */
using UnityEngine;

public class pop_gift_box : MonoBehaviour
{
	private UIScrollView		m_UIScroll;
	private UIGrid				m_UIGrid;
	
	private scroll_item_gift[]	m_UIItem;
	private UILabel				m_UIEmpty;
	
	private motion_pop			m_POPResult;
	
	public void Open()
	{
		gameObject.SetActive( true );
		RefreshList();
	}
	
	public void RefreshList()
	{
		m_UIEmpty.gameObject.SetActive( false );
		m_UIScroll.gameObject.SetActive( false );
		
		string[]	tList= DEF.gGiftList.Split('@');
		// One piece or fewer means nothing follows the first separator; an empty string splits
		// into a single empty piece.
		if( tList.Length <= 1 )
		{
			m_UIEmpty.gameObject.SetActive( true );
		}
		else
		{
			m_UIScroll.gameObject.SetActive( true );
			// All pooled rows are hidden first, so rows left from a longer previous list do not
			// remain.
			for( int ii = 0; ii < m_UIItem.Length; ii++ )
			{
				m_UIItem[ii].gameObject.SetActive(false);
			}
			
			for( int ii = 1; ii < tList.Length; ii++ ) // 0은 공백이니 건너뛴다
			{
				// Entry ii goes to pooled row ii-1, along with the total entry count.
				m_UIItem[ii-1].Refresh( tList.Length-1, tList[ii] );
			}
		
			// Runs after the rows are filled, so the scroll view and grid lay out the new row set.
			m_UIScroll.ResetPosition();
			m_UIGrid.Reposition();
		}
	}
	
	public void Init()
	{
		m_UIEmpty= transform.Find("empty").GetComponent<UILabel>();
		
		m_UIScroll= transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid= m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
		
		m_UIItem= new scroll_item_gift[20]; // 리스트를 미리 만들어둔다
		scroll_item_gift	nSaveObj= m_UIGrid.transform.Find("list").GetComponent<scroll_item_gift>();
		for (int ii=0; ii<m_UIItem.Length; ++ii)
		{
			m_UIItem[ii]= (scroll_item_gift)Instantiate( nSaveObj, nSaveObj.transform.position, Quaternion.identity );
			m_UIItem[ii].transform.parent= nSaveObj.transform.parent;
			// Assigning transform.parent keeps the world transform, so the local scale is reset to
			// 1 after reparenting.
			m_UIItem[ii].transform.localScale= new Vector3(1,1,1);
			
			m_UIItem[ii].gameObject.SetActive(true);
			m_UIItem[ii].Init(ii);
		}
		// The template itself is hidden, so only the clones appear in the grid.
		nSaveObj.gameObject.SetActive( false );
		
		m_POPResult= transform.Find("result").Find("pop").GetComponent<motion_pop>();
	}
	
	public bool BackKey()
	{
		// Returns true only while the result popup exists and is active; the parent then keeps
		// itself open.
		if( m_POPResult != null && m_POPResult.gameObject.activeSelf )
		{
			return true;
		}
		return false;
	}
}
