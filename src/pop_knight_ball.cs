/*
 * Hides its own object when the back-key flag is set, and clears the flag.
 */
using UnityEngine;

public class pop_knight_ball : MonoBehaviour {
	
	void Update()
	{
		if( DEF.gBACKKEY )
		{
			DEF.gBACKKEY = false;
			base.gameObject.SetActive( false );
		}
	}
	
}
