/*
 * Shows or hides its own popup object; Init does nothing.
 */
using UnityEngine;

public class pop_soul_pvp : MonoBehaviour
{	
	public void OnClick_Open()
	{
		gameObject.SetActive(true);
	}

	public void OnClick_Close()
	{		
		gameObject.SetActive(false);
	}

	public void Init()
	{
	
	}
}
