/*
 * Fills a scrolling pet list. Init clones the "item" template 200 times under the grid and then
 * hides the template. Open resets the scroll position and grid layout, then asks every clone to
 * refresh its info. Init must run before Open or RefreshList, because both read the array it
 * creates.
 */
using UnityEngine;

public class pop_pet_list : MonoBehaviour {

	private UIScrollView m_UIScroll;
	private UIGrid m_UIGrid;
	private scroll_item_pet_list[] m_UIItem;

	public void Open ()
	{
		gameObject.SetActive (true);
		
		m_UIScroll.ResetPosition ();
		m_UIGrid.Reposition ();
		
		RefreshList ();
	}
	
	public void RefreshList()
	{
		for (int i = 0; i < m_UIItem.Length; i++) {
			m_UIItem [i].RefreshInfo ();
		}
	}
	
	public void Init ()
	{
		m_UIScroll = transform.Find ("Scroll View").GetComponent<UIScrollView> ();
		m_UIGrid = m_UIScroll.transform.Find ("Grid").GetComponent<UIGrid> ();
		
		// A fixed pool of 200 views, each given its index through Init.
		m_UIItem = new scroll_item_pet_list[200];
		scroll_item_pet_list t_Data = m_UIGrid.transform.Find ("item").GetComponent<scroll_item_pet_list> ();
		
		for (int i = 0; i < m_UIItem.Length; i++) {
			m_UIItem [i] = (scroll_item_pet_list)Instantiate (t_Data, t_Data.transform.position, Quaternion.identity);
			m_UIItem [i].transform.parent = t_Data.transform.parent;
			m_UIItem [i].transform.localScale = new Vector3(1, 1, 1);
			m_UIItem [i].gameObject.SetActive (true);
			m_UIItem [i].Init (i);
		}
		t_Data.gameObject.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
