/*
 * Each frame shows DEF.GetTreasureCount on the child "count" label while it is above zero, and
 * hides the label otherwise.
 */
using UnityEngine;

public class field_treasure_button : MonoBehaviour {

	UILabel	m_UICount;

	void	Awake()
	{
		m_UICount = transform.Find("count").GetComponent<UILabel>();
	}

	void	Update()
	{
		if(DEF.GetTreasureCount > 0)
		{
			// The activeSelf checks skip SetActive when the state already matches.
			if(!m_UICount.gameObject.activeSelf)
			{
				m_UICount.gameObject.SetActive(true);
			}

			m_UICount.text = DEF.GetTreasureCount.ToString();
		}
		else
		{
			if(m_UICount.gameObject.activeSelf)
			{
				m_UICount.gameObject.SetActive(false);
			}
		}
	}
}
