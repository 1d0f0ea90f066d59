/*
 * Forwards analytics events to Tapjoy and shows the shop's video placement, which Awake creates
 * and requests once.
 */
using UnityEngine;
using TapjoyUnity;

/// <summary>
/// Tapjoy: analytics events (from MyGoogleAnalytics) and the video placement of the shop.
/// </summary>
public class MyTapjoy : MonoBehaviour
{
	TJPlacement m_Video;

	public static MyTapjoy GetInstance()
	{
		return GameObject.Find("MyTapjoy").GetComponent<MyTapjoy>();
	}

	public static void Event(string nStr1, string nStr2, string nStr3, long nCount)
	{
		TapjoyUnity.Tapjoy.TrackEvent(nStr1, nStr2, nStr3, null, nCount);
	}

	public void VideoShow()
	{
		if(m_Video.IsContentReady())
			m_Video.ShowContent();
		else
			GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open("alert_not_ready_video");

		// Requests again after each call, shown or not, so a later call can find content ready;
		// while none is ready the alert opens instead.
		m_Video.RequestContent();
	}

	void Awake()
	{
		m_Video = TJPlacement.CreatePlacement("video_unit");
		m_Video.RequestContent();
	}
}
