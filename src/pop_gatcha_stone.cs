/*
 * Shows a popup with a stone count passed to Open; Init must run first to cache the widgets.
 */
using UnityEngine;

public class pop_gatcha_stone : MonoBehaviour
{
	private motion_pop		m_POP;
	private UILabel			m_UICount;
	
	public void Open(int nCount)
	{
		gameObject.SetActive( true );
		m_POP.Play();
		m_UICount.text= nCount.ToString();
	}
	
	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}
	
	public void Init()
	{
		m_POP= transform.Find("pop").GetComponent<motion_pop>();
		m_UICount= m_POP.transform.Find("count").GetComponent<UILabel>();
	}
}
