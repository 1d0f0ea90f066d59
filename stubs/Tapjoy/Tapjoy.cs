// Stand-in for the Tapjoy Unity SDK (TapjoyUnity): events are logged; a placement's content is shown and ends.
namespace TapjoyUnity
{
	public class TapjoyRuntimeCallbacks
	{
		public virtual string GetFyberUserId() { return null; }
	}

	public sealed class Tapjoy
	{
		public static void TrackEvent(string category, string name, string parameter1, string parameter2, long value)
		{
			UnityEngine.Debug.Log("[Tapjoy] TrackEvent " + category + " " + name + " " + parameter1 + " " + parameter2 + " " + value);
		}
	}

	public class TJPlacement
	{
		public string Name { get; private set; }
		bool m_Ready;

		public static TJPlacement CreatePlacement(string placementName) { return new TJPlacement { Name = placementName }; }
		/// <summary>
		/// Content is ready at once; the real SDK fetches it asynchronously.
		/// </summary>
		public void RequestContent() { m_Ready = true; UnityEngine.Debug.Log("[Tapjoy] RequestContent " + Name); }
		public bool IsContentReady() { return m_Ready; }
		public void ShowContent()
		{
			if (!m_Ready) return;
			m_Ready = false;
			UnityEngine.Debug.Log("[Tapjoy] ShowContent " + Name + ": shown and ended");
		}
	}
}
