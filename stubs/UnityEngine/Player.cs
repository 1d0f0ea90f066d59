// Stand-in for the Unity player loop: frames, lifecycle messages, coroutines, Invoke, messages from the phone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		internal sealed class Invoker { internal MonoBehaviour m_Owner; internal string m_Method; internal double m_Time; internal float m_Rate; }

		internal static readonly List<GameObject> gRoots = new List<GameObject>();
		internal static readonly List<Invoker> gInvokes = new List<Invoker>();
		static readonly List<MonoBehaviour> gBehaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> gRoutines = new List<Coroutine>();
		static readonly List<Object> gDestroy = new List<Object>();
		static readonly Queue<string[]> gPosts = new Queue<string[]>();
		static readonly Dictionary<(Type, string), MethodInfo> gMethods = new Dictionary<(Type, string), MethodInfo>();
		internal static int gFrame;
		internal static double gTime;
		internal static bool gBackNow;
		static bool gBackPending;
		static string gLevel;

		public static Action<string> LevelLoader;
		public static bool QuitRequested { get; internal set; }
		public static IEnumerable<GameObject> Roots { get { return gRoots.FindAll(g => !g.m_Destroyed); } }

		public static void PressBack() { gBackPending = true; }

		public static void Post(string nObjectName, string nMethod, string nArg)
		{
			lock (gPosts) gPosts.Enqueue(new[] { nObjectName, nMethod, nArg });
		}

		public static void Run(float nSeconds)
		{
			double tEnd = gTime + nSeconds - 1e-6;
			while (gTime < tEnd && !QuitRequested) Frame();
		}

		public static void Frame()
		{
			gFrame++;
			gBackNow = gBackPending;
			gBackPending = false;
			WWW.WaitPending();
			while (true)
			{
				string[] tPost;
				lock (gPosts) { if (gPosts.Count == 0) break; tPost = gPosts.Dequeue(); }
				GameObject tTo = GameObject.Existing(tPost[0], true);
				if (tTo == null) Debug.Log("SendMessage: no object " + tPost[0]); else tTo.SendMessage(tPost[1], tPost[2]);
			}
			var tList = gBehaviours.ToArray();
			foreach (var tB in tList)
				if (!tB.m_Destroyed && !tB.m_Started && tB.m_AddedFrame < gFrame && tB.isActiveAndEnabled)
				{
					tB.m_Started = true;
					GameObject.WireLate(tB);
					if (Call(tB, "Start", null) is IEnumerator tE) StartRoutine(tB, tE);
				}
			// FixedUpdate runs exactly once per frame here, while Unity runs it on its own fixed
			// timestep, zero or several times per frame.
			Each(tList, "FixedUpdate");
			Each(tList, "Update");
			foreach (var tC in gRoutines.ToArray())
				if (!tC.m_Done && tC.m_WakeFrame <= gFrame && Ready(tC.m_Wait, tC.m_WakeTime)) Step(tC);
			gRoutines.RemoveAll(c => c.m_Done);
			foreach (var tI in gInvokes.ToArray())
			{
				if (gTime + 1e-6 < tI.m_Time || !gInvokes.Contains(tI)) continue;
				if (tI.m_Rate < 0) gInvokes.Remove(tI);
				else tI.m_Time += Math.Max(tI.m_Rate, Time.deltaTime);
				if (!tI.m_Owner.m_Destroyed) Call(tI.m_Owner, tI.m_Method, null);
			}
			Each(tList, "LateUpdate");
			foreach (var tO in gDestroy.ToArray()) DestroyNow(tO);
			gDestroy.Clear();
			if (gLevel != null)
			{
				string tLevel = gLevel;
				gLevel = null;
				foreach (var tG in gRoots.ToArray()) DestroyNow(tG);
				GameObject.ClearWiring();
				Application.gLoadedLevel = tLevel;
				LevelLoader?.Invoke(tLevel);
			}
			gTime += Time.deltaTime;
		}

		public static void Reset()
		{
			foreach (var tG in gRoots) Kill(tG);
			gRoots.Clear(); gBehaviours.Clear(); gRoutines.Clear(); gInvokes.Clear(); gDestroy.Clear();
			lock (gPosts) gPosts.Clear();
			GameObject.ClearWiring();
			gFrame = 0; gTime = 0; gBackNow = gBackPending = false; gLevel = null; QuitRequested = false;
			PlayerPrefs.Reload();
			Billing.Store.Reset();
		}

		internal static Component FindComponent(Type nType)
		{
			foreach (var tB in gBehaviours)
				if (!tB.m_Destroyed && nType.IsInstanceOfType(tB)) return tB;
			return null;
		}

		static void Kill(GameObject nG)
		{
			nG.m_Destroyed = true;
			foreach (var tC in nG.m_Components) tC.m_Destroyed = true;
			foreach (var tT in nG.transform.m_Children) Kill(tT.m_GameObject);
		}

		static void Each(MonoBehaviour[] nList, string nMethod)
		{
			foreach (var tB in nList)
				if (tB.m_Started && !tB.m_Destroyed && tB.isActiveAndEnabled) Call(tB, nMethod, null);
		}

		static bool Ready(object nWait, double nWakeTime)
		{
			if (nWait is WWW tW) return tW.isDone;
			if (nWait is Coroutine tC) return tC.m_Done;
			return gTime + 1e-6 >= nWakeTime;
		}

		internal static void LoadLevel(string nName) { gLevel = nName; }

		internal static void Added(MonoBehaviour nB)
		{
			nB.m_AddedFrame = gFrame;
			gBehaviours.Add(nB);
			// Awake runs at once even when the object is inactive, where Unity waits until it
			// first becomes active; activating it later here only brings OnEnable.
			Call(nB, "Awake", null);
			if (!nB.m_Destroyed && nB.isActiveAndEnabled) Enable(nB);
		}

		static void Enable(MonoBehaviour nB)
		{
			if (nB.m_OnEnableDone) return;
			nB.m_OnEnableDone = true;
			Call(nB, "OnEnable", null);
		}

		static void Disable(MonoBehaviour nB, bool nStopRoutines)
		{
			if (nStopRoutines) StopRoutines(nB, null);
			if (!nB.m_OnEnableDone) return;
			nB.m_OnEnableDone = false;
			Call(nB, "OnDisable", null);
		}

		internal static void EnableChanged(MonoBehaviour nB, bool nOn)
		{
			if (nOn) Enable(nB); else Disable(nB, false);
		}

		internal static void ActivationChanged(GameObject nG, bool nOn)
		{
			foreach (var tC in nG.m_Components.ToArray())
				if (tC is MonoBehaviour tB && tB.m_Enabled && !tB.m_Destroyed)
				{
					if (nOn) Enable(tB); else Disable(tB, true);
				}
			foreach (var tT in nG.transform.m_Children.ToArray())
				if (tT.m_GameObject.m_Active) ActivationChanged(tT.m_GameObject, nOn);
		}

		internal static void QueueDestroy(Object nObj) { if (!gDestroy.Contains(nObj)) gDestroy.Add(nObj); }

		internal static void DestroyNow(Object nObj)
		{
			if (nObj.m_Destroyed) return;
			if (nObj is GameObject tG)
			{
				if (tG.activeInHierarchy) ActivationChanged(tG, false);
				foreach (var tT in tG.transform.m_Children.ToArray()) DestroyNow(tT.m_GameObject);
				foreach (var tC in tG.m_Components.ToArray()) DestroyNow(tC);
				tG.m_Destroyed = true;
				Transform tTr = tG.transform;
				if (tTr.m_Parent == null) gRoots.Remove(tG); else tTr.m_Parent.m_Children.Remove(tTr);
				tTr.m_Destroyed = true;
			}
			else if (nObj is Component tC && !(tC is Transform))
			{
				if (tC is MonoBehaviour tB)
				{
					Disable(tB, true);
					Call(tB, "OnDestroy", null);
					gBehaviours.Remove(tB);
					gInvokes.RemoveAll(i => i.m_Owner == tB);
				}
				tC.m_Destroyed = true;
				tC.m_GameObject.m_Components.Remove(tC);
			}
		}

		internal static Coroutine StartRoutine(MonoBehaviour nOwner, IEnumerator nRoutine)
		{
			if (!nOwner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + nOwner.name + "' is inactive!");
				return null;
			}
			var tC = new Coroutine { m_Owner = nOwner };
			tC.m_Stack.Push(nRoutine);
			gRoutines.Add(tC);
			Step(tC);
			return tC;
		}

		internal static void StopRoutines(MonoBehaviour nOwner, IEnumerator nRoutine)
		{
			foreach (var tC in gRoutines)
				if (tC.m_Owner == nOwner && (nRoutine == null || tC.m_Stack.Contains(nRoutine))) tC.m_Done = true;
		}

		static void Step(Coroutine nC)
		{
			while (!nC.m_Done)
			{
				IEnumerator tE = nC.m_Stack.Peek();
				bool tMoved;
				try { tMoved = tE.MoveNext(); }
				catch (Exception e) { Debug.LogError(e); nC.m_Done = true; return; }
				if (nC.m_Done) return;
				if (!tMoved)
				{
					nC.m_Stack.Pop();
					if (nC.m_Stack.Count == 0) nC.m_Done = true;
					continue;
				}
				object tY = tE.Current;
				if (tY is IEnumerator tInner) { nC.m_Stack.Push(tInner); continue; }
				nC.m_Wait = tY;
				nC.m_WakeFrame = gFrame + 1;
				nC.m_WakeTime = tY is WaitForSeconds tS ? gTime + tS.m_Seconds : 0;
				return;
			}
		}

		internal static void AddInvoke(MonoBehaviour nOwner, string nMethod, float nDelay, float nRate)
		{
			gInvokes.Add(new Invoker { m_Owner = nOwner, m_Method = nMethod, m_Time = gTime + nDelay, m_Rate = nRate });
		}

		internal static object Call(MonoBehaviour nB, string nMethod, object nArg)
		{
			MethodInfo tM;
			Type tType = nB.GetType();
			lock (gMethods)
				if (!gMethods.TryGetValue((tType, nMethod), out tM))
				{
					for (Type t = tType; tM == null && t != typeof(MonoBehaviour); t = t.BaseType)
						foreach (var tCand in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (tCand.Name == nMethod && tCand.GetParameters().Length <= 1) { tM = tCand; break; }
					gMethods[(tType, nMethod)] = tM;
				}
			if (tM == null) return null;
			try { return tM.Invoke(nB, tM.GetParameters().Length == 0 ? null : new[] { nArg }); }
			catch (Exception e) { Debug.LogError(e is TargetInvocationException ? e.InnerException : e); return null; }
		}
	}
}
