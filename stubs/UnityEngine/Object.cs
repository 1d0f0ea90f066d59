// Stand-in for UnityEngine.Object: names, Unity's null test for destroyed objects, Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_Destroyed;
		string m_Name = "";

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool tANull = (object)a == null || a.m_Destroyed;
			bool tBNull = (object)b == null || b.m_Destroyed;
			if (tANull || tBNull) return tANull && tBNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object tO ? this == tO : o == null && m_Destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static T Instantiate<T>(T nOriginal, Vector3 nPosition, Quaternion nRotation) where T : Object
		{
			T tClone = Instantiate(nOriginal);
			Transform tTr = tClone is GameObject tG ? tG.transform : ((Component)(Object)tClone).transform;
			tTr.position = nPosition;
			tTr.rotation = nRotation;
			return tClone;
		}

		/// <summary>
		/// Unity copies only serialized fields. This copies every instance field declared below
		/// MonoBehaviour, private ones included, and maps references into the copied tree to their
		/// copies.
		/// </summary>
		public static T Instantiate<T>(T nOriginal) where T : Object
		{
			GameObject tSrc = nOriginal is GameObject tG ? tG : ((Component)(Object)nOriginal).gameObject;
			var tMap = new Dictionary<Object, Object>();
			GameObject tRoot = CloneTree(tSrc, null, tMap);
			tRoot.name = tSrc.name + "(Clone)";
			foreach (var tPair in tMap)
				if (tPair.Key is Component tC && !(tC is Transform))
					CopyFields(tC, (Component)tPair.Value, tMap);
			foreach (var tO in new List<Object>(tMap.Values))
				if (tO is MonoBehaviour tB) Player.Added(tB);
			tRoot.transform.localPosition = tSrc.transform.position;
			return (T)tMap[nOriginal];
		}

		static GameObject CloneTree(GameObject nSrc, Transform nParent, Dictionary<Object, Object> nMap)
		{
			var tObj = new GameObject(nSrc.name, nParent);
			tObj.m_Active = nSrc.m_Active;
			nMap[nSrc] = tObj;
			Transform tS = nSrc.transform, tT = tObj.transform;
			nMap[tS] = tT;
			tT.m_LocalPosition = tS.m_LocalPosition;
			tT.m_LocalScale = tS.m_LocalScale;
			tT.m_LocalEuler = tS.m_LocalEuler;
			foreach (var tC in nSrc.m_Components)
			{
				if (tC is Transform) continue;
				var tCopy = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(tC.GetType());
				tCopy.m_GameObject = tObj;
				tObj.m_Components.Add(tCopy);
				nMap[tC] = tCopy;
			}
			foreach (var tChild in tS.m_Children) CloneTree(tChild.gameObject, tT, nMap);
			return tObj;
		}

		static readonly Dictionary<Type, FieldInfo[]> gFields = new Dictionary<Type, FieldInfo[]>();

		static FieldInfo[] FieldsOf(Type nType)
		{
			lock (gFields)
			{
				if (gFields.TryGetValue(nType, out var tList)) return tList;
				var tAll = new List<FieldInfo>();
				for (Type t = nType; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
					tAll.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
				return gFields[nType] = tAll.ToArray();
			}
		}

		static void CopyFields(Component nSrc, Component nDst, Dictionary<Object, Object> nMap)
		{
			if (nSrc is Behaviour tSB) ((Behaviour)nDst).m_Enabled = tSB.m_Enabled;
			foreach (var tF in FieldsOf(nSrc.GetType()))
				tF.SetValue(nDst, Remap(tF.GetValue(nSrc), nMap));
		}

		static object Remap(object nValue, Dictionary<Object, Object> nMap)
		{
			if (nValue is Object tO) return nMap.TryGetValue(tO, out var tC) ? tC : tO;
			if (nValue is Array tArr)
			{
				var tNew = (Array)tArr.Clone();
				if (tArr.Rank == 1)
					for (int i = 0; i < tNew.Length; i++) tNew.SetValue(Remap(tArr.GetValue(i), nMap), i);
				return tNew;
			}
			if (nValue is IList tList && nValue.GetType().IsGenericType && nValue.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				var tNew = (IList)Activator.CreateInstance(nValue.GetType());
				foreach (var tItem in tList) tNew.Add(Remap(tItem, nMap));
				return tNew;
			}
			return nValue;
		}

		public static Object Instantiate(Object nOriginal, Vector3 nPosition, Quaternion nRotation) { return Instantiate<Object>(nOriginal, nPosition, nRotation); }

		public static void Destroy(Object nObj) { if ((object)nObj != null) Player.QueueDestroy(nObj); }
		public static void DestroyImmediate(Object nObj) { if ((object)nObj != null) Player.DestroyNow(nObj); }
	}

	public class UnityException : Exception
	{
		public UnityException() { }
		public UnityException(string nMessage) : base(nMessage) { }
	}
}
