/*
 * Popup that draws a cash amount through ug_drawcash and keeps it for callers to read back through
 * Cash.
 */
using UnityEngine;

public class pop_cancel_crash : MonoBehaviour 
{
	private int		m_Cash;
	//
	private ug_drawcash		m_UICash;

	public void Open(int nCash)
	{
		gameObject.SetActive(true);
		//
		m_Cash = nCash;
		m_UICash.Count(nCash, ug_drawcash.ICON.CASH);
	}

	public int Cash
	{
		get{ return m_Cash; }
	}
	//
	//
	// Use this for initialization
	private void Awake () 
	{
		m_UICash	= transform.Find("pop").Find("count").GetComponent<ug_drawcash>();
	}

	private void Update()
	{
	}
}
