using UnityEngine;

/// <summary>
/// Stored pets (page_pet tab 2): one row per stored pet; a row opens pop_pet_skill, which can send the
/// pet back to the field.
/// </summary>
public class pop_pet_savelist : MonoBehaviour
{
	UIScrollView			m_UIScroll;
	UIGrid					m_UIGrid;
	UILabel					m_UIEmpty;
	scroll_item_pet_save[]	m_UIItem;

	public void Open()
	{
		gameObject.SetActive(true);
		Refresh();
		m_UIScroll.ResetPosition();
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public void Refresh()
	{
		if(m_UIItem == null) MakeList();

		// A row without a stored pet hides itself, so the grid lays out only the stored ones.
		for(int i = 0; i < m_UIItem.Length; i++)
		{
			m_UIItem[i].Refresh();
		}
		m_UIGrid.Reposition();

		m_UIEmpty.gameObject.SetActive(!m_UIItem[0].gameObject.activeSelf);
	}

	void MakeList()
	{
		pop_pet_skill tSkill = transform.parent.Find("pop_pet_skill").GetComponent<pop_pet_skill>();

		m_UIItem = new scroll_item_pet_save[DEF.gPetList.Length];
		scroll_item_pet_save tItem = m_UIGrid.transform.Find("item").GetComponent<scroll_item_pet_save>();
		for(int i = 0; i < m_UIItem.Length; i++)
		{
			m_UIItem[i] = Instantiate(tItem, tItem.transform.position, Quaternion.identity) as scroll_item_pet_save;
			m_UIItem[i].transform.parent = tItem.transform.parent;
			m_UIItem[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_UIItem[i].m_POPSkill = tSkill;
			m_UIItem[i].Init(i);
		}
		tItem.gameObject.SetActive(false);
	}

	void Awake()
	{
		m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
		m_UIEmpty = transform.Find("empty").GetComponent<UILabel>();
	}
}
