/*
 * Keeps a badge showing pop_gift.gGiftCount in sync by polling every frame, and hides it while the
 * count is zero.
 */
using UnityEngine;

public class field_gift_button : MonoBehaviour
{
	private UILabel m_UICount;
	private int m_Count = 0;

	private void Awake()
	{
		m_UICount = transform.Find("count").GetComponent<UILabel>();
	}

	private void Update()
	{
		if(pop_gift.gGiftCount == 0)
		{
			// Reset so the text is rewritten whenever gifts reappear.
			m_Count = 0;
			if(m_UICount.gameObject.activeSelf)
			{
				m_UICount.gameObject.SetActive(false);
			}
		}
		else
		{
			if(m_Count != pop_gift.gGiftCount)
			{
				m_UICount.text = pop_gift.gGiftCount.ToString();
				m_Count = pop_gift.gGiftCount;

				if(!m_UICount.gameObject.activeSelf)
				{
					m_UICount.gameObject.SetActive(true);
				}
			}
		}
	}
}
