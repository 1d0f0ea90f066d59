/*
 * Only Event does anything: it forwards its three strings and count to MyTapjoy.Event, except in
 * the Windows editor.
 */
using UnityEngine;

public class MyGoogleAnalytics : MonoBehaviour 
{
	public void StartSession()
	{
		
	}
	public void EndSession()
	{
		
	}
	
	public void Log( string nScreen )
	{
		
	}
	
	public void Event ( string nStr1, string nStr2, string nStr3, long nCount = 0 )
	{
		// Editors on other platforms still forward events, since only WindowsEditor is excluded.
		if( Application.platform != RuntimePlatform.WindowsEditor )
		{
			MyTapjoy.Event( nStr1, nStr2, nStr3, nCount );
		}
	}
	
}
