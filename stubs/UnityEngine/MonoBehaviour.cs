// Stand-in for UnityEngine.MonoBehaviour: coroutines, Invoke and print, run by the player loop (Player.cs).
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_Started, m_OnEnableDone;
		internal int m_AddedFrame;

		public Coroutine StartCoroutine(IEnumerator nRoutine) { return Player.StartRoutine(this, nRoutine); }
		public void StopCoroutine(Coroutine nRoutine) { if (nRoutine != null) nRoutine.m_Done = true; }
		public void StopCoroutine(IEnumerator nRoutine) { Player.StopRoutines(this, nRoutine); }
		public void StopAllCoroutines() { Player.StopRoutines(this, null); }

		public void Invoke(string nMethod, float nDelay) { Player.AddInvoke(this, nMethod, nDelay, -1); }
		public void InvokeRepeating(string nMethod, float nDelay, float nRate) { Player.AddInvoke(this, nMethod, nDelay, nRate); }
		public void CancelInvoke() { Player.gInvokes.RemoveAll(i => i.m_Owner == this); }
		public void CancelInvoke(string nMethod) { Player.gInvokes.RemoveAll(i => i.m_Owner == this && i.m_Method == nMethod); }
		public bool IsInvoking(string nMethod) { return Player.gInvokes.Exists(i => i.m_Owner == this && i.m_Method == nMethod); }

		public static void print(object nMessage) { Debug.Log(nMessage); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;
		public WaitForSeconds(float nSeconds) { m_Seconds = nSeconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal readonly System.Collections.Generic.Stack<IEnumerator> m_Stack = new System.Collections.Generic.Stack<IEnumerator>();
		internal object m_Wait;
		internal double m_WakeTime;
		internal int m_WakeFrame;
		internal bool m_Done;
	}
}
