#define TJC_UNITY

using UnityEngine;

namespace TapjoyUnity
{
	/// <summary>
	/// Provides implementation for Tapjoy Unity callbacks.
	/// </summary>
	public class TapjoyCallbacksSample : TapjoyRuntimeCallbacks
	{
		/// <summary>
		/// Get user id used by Fyber SDK (if any).
		/// </summary>
		/// <returns>User ID</returns>
		public override string GetFyberUserId()
		{
			// This sample never supplies a Fyber user ID.
			return string.Empty;
		}
	}
}
