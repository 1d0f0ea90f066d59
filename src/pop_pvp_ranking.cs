/*
 * Shows or hides the PvP ranking popup, and its Init does nothing.
 */
using UnityEngine;

public class pop_pvp_ranking : MonoBehaviour
{
	public void Open()
	{
		gameObject.SetActive( true );
	}

	public void Close()
	{
		gameObject.SetActive( false );
	}

	public void Init()
	{

	}

}
