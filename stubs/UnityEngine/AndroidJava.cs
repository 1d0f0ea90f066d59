// Stand-in for UnityEngine.AndroidJavaObject/AndroidJavaClass: the phone's activity logs each call and answers as the phone would.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public static bool ClockChanged;	// only tests set it: the phone reports that its clock was changed
		readonly string m_ClassName;

		public AndroidJavaObject(string nClassName) { m_ClassName = nClassName; }

		public T GetStatic<T>(string nFieldName)
		{
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(m_ClassName + "." + nFieldName);
			return default(T);
		}

		public void Call(string nMethod, params object[] nArgs)
		{
			nArgs = nArgs ?? new object[0];
			string tArg = nArgs.Length > 0 ? nArgs[0] as string : null;
			Debug.Log("[phone] " + nMethod + "(" + string.Join(", ", nArgs) + ")");
			switch (nMethod)
			{
				case "IAP_BuyItem": Billing.Store.Buy(tArg); break;
				case "CheckTimeChange": Player.Post("MyCheckTimeCheat", "CheckTimeCheat", ClockChanged ? "CHEAT" : "UNCHANGED"); break;
				case "RestartGame": Application.Quit(); break;	// the app is ended (not paused) and started anew
			}
		}

		// The activity's launching intent, and that intent's extras: a push notification's gift comes in as
		// the extra "gift", taken from the setting GAME_PUSH_GIFT (no setting: a plain launch, no extra).
		public T Call<T>(string nMethod, params object[] nArgs)
		{
			object tAnswer = null;
			if (nMethod == "getIntent") tAnswer = new AndroidJavaObject("android.content.Intent");
			else if (nMethod == "getStringExtra" && m_ClassName == "android.content.Intent" && "gift".Equals(nArgs[0])) tAnswer = Environment.GetEnvironmentVariable("GAME_PUSH_GIFT");
			return tAnswer is T ? (T)tAnswer : default(T);
		}

		public override string ToString() { return m_ClassName; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string nClassName) : base(nClassName) { }
	}
}
