/*
 * Runs a three-step notice. Open shows a touch prompt, touching reveals two stacked popups,
 * closing the first leaves the second, and closing the second hides everything, passes 5 to
 * DEF.UseCash and saves.
 */
using UnityEngine;

public class pop_first_alert : MonoBehaviour
{
	private UISprite	m_UITouch;
	private UISprite	m_UIPOP1;
	private UISprite	m_UIPOP2;
	public void Open()
	{
		gameObject.SetActive( true );
		m_UITouch.gameObject.SetActive( true );
		m_UIPOP1.gameObject.SetActive( false );
		m_UIPOP2.gameObject.SetActive( false );
	}
	
	public void OnClick_Touch()
	{
		m_UITouch.gameObject.SetActive( false );
		m_UIPOP1.gameObject.SetActive( true );
		m_UIPOP2.gameObject.SetActive( true );
	}
	
	public void OnClick_CloseFirst()
	{
		m_UIPOP1.gameObject.SetActive( false );
	}
	
	public void OnClick_CloseSecond()
	{
		gameObject.SetActive( false );
		// The cash call and save happen only on this final close, not on the touch or the first
		// close.
		DEF.UseCash( 5 );
		DEF.SAVE();
	}
	
	private void Awake () 
	{
		m_UIPOP1 = transform.Find("pop1").GetComponent<UISprite>();
		m_UIPOP2 = transform.Find("pop2").GetComponent<UISprite>();
		m_UITouch = transform.Find("touch").GetComponent<UISprite>();
	}
}
