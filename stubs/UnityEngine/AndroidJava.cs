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

		public override string ToString() { return m_ClassName; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string nClassName) : base(nClassName) { }
	}
}
