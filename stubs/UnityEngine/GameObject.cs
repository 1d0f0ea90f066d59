// Stand-in for UnityEngine.GameObject: the scene is made as the code asks for it (Find and GetComponent make what is missing).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_Active = true;
		internal bool m_MadeBlank;
		readonly Transform m_Transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string nName) : this(nName, null) { }

		internal GameObject(string nName, Transform nParent)
		{
			name = nName;
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			if (nParent == null) Player.gRoots.Add(this);
			else { m_Transform.m_Parent = nParent; nParent.m_Children.Add(m_Transform); }
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return m_Active; } }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_Transform; t != null; t = t.m_Parent)
					if (!t.m_GameObject.m_Active) return false;
				return !m_Destroyed;
			}
		}

		public void SetActive(bool nValue)
		{
			if (m_Active == nValue) return;
			bool tWas = activeInHierarchy;
			m_Active = nValue;
			if (tWas != activeInHierarchy) Player.ActivationChanged(this, !tWas);
		}

		/// <summary>
		/// Where Unity returns null for a name it cannot find, this makes a blank root and blank
		/// children along the path, so the result is never null.
		/// </summary>
		public static GameObject Find(string nName)
		{
			string[] tParts = nName.TrimStart('/').Split('/');
			GameObject tRoot = Existing(tParts[0], tParts.Length == 1) ?? new GameObject(tParts[0]) { m_MadeBlank = true };
			Transform tT = tRoot.transform;
			for (int i = 1; i < tParts.Length; i++) tT = tT.Find(tParts[i]);
			return tT.gameObject;
		}

		internal static GameObject Existing(string nName, bool nDeep)
		{
			GameObject tFound = null;
			foreach (var tG in Player.gRoots)
				if (tG.name == nName && (tFound == null || !tFound.m_Active && tG.m_Active)) tFound = tG;
			if (tFound == null && nDeep)
				foreach (var tG in Player.gRoots)
					if (tG.m_Active && (tFound = FindActive(tG.transform, nName)) != null) break;
			return tFound;
		}

		static GameObject FindActive(Transform nT, string nName)
		{
			foreach (var tC in nT.m_Children)
			{
				if (!tC.m_GameObject.m_Active) continue;
				if (tC.name == nName) return tC.m_GameObject;
				GameObject tFound = FindActive(tC, nName);
				if (tFound != null) return tFound;
			}
			return null;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		/// <summary>
		/// Unity returns null for a missing component. This adds one of any concrete Component type
		/// instead. When a blank object with only engine components gets a game type that declares
		/// Open, OnClick_Open or Play, the object is first deactivated.
		/// </summary>
		public Component GetComponent(Type nType)
		{
			foreach (var tC in m_Components)
				if (nType.IsInstanceOfType(tC) && !tC.m_Destroyed) return tC;
			if (nType.IsAbstract || nType.IsInterface || !typeof(Component).IsAssignableFrom(nType)) return null;
			// motion_button.Play is a shown button's press bounce, not a show.
			bool tHide = m_MadeBlank && nType.Assembly != typeof(GameObject).Assembly && m_Components.TrueForAll(c => c.GetType().Assembly == typeof(GameObject).Assembly)
				&& nType.Name != "motion_button" && Array.Exists(new[] { "Open", "OnClick_Open", "Play" }, n => nType.GetMember(n, MemberTypes.Method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Length > 0);
			if (tHide) SetActive(false);
			return AddComponent(nType);
		}

		public T[] GetComponents<T>()
		{
			var tList = new List<T>();
			foreach (var tC in m_Components)
				if (tC is T tT && !tC.m_Destroyed) tList.Add(tT);
			return tList.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type nType)
		{
			var tC = (Component)Activator.CreateInstance(nType, true);
			tC.m_GameObject = this;
			m_Components.Add(tC);
			if (nType.Assembly != typeof(GameObject).Assembly) Wire(tC);
			if (tC is MonoBehaviour tB) Player.Added(tB);
			return tC;
		}

		// What the scene's inspector wires, as no scene is here: an empty public field of an engine or NGUI
		// type gets a blank child named after the field; one of a game type gets the scene's component of
		// that type as soon as there is one, or a blank child of that name if there is none by Start.
		static readonly List<KeyValuePair<Component, FieldInfo>> gPending = new List<KeyValuePair<Component, FieldInfo>>();

		static void Wire(Component nC)
		{
			foreach (var tP in gPending.ToArray())
				if (tP.Value.FieldType.IsInstanceOfType(nC) && tP.Value.GetValue(tP.Key) == null) { tP.Value.SetValue(tP.Key, nC); gPending.Remove(tP); }
			foreach (var tF in nC.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type tT = tF.FieldType;
				if (tF.GetValue(nC) != null || !(tT == typeof(GameObject) || typeof(Component).IsAssignableFrom(tT)) || tT.IsAbstract) continue;
				if (tT == typeof(GameObject)) tF.SetValue(nC, nC.transform.Find(tF.Name).gameObject);
				else if (tT.Assembly == typeof(GameObject).Assembly) tF.SetValue(nC, nC.transform.Find(tF.Name).GetComponent(tT));
				else
				{
					Component tFound = Player.FindComponent(tT);
					if (tFound != null) tF.SetValue(nC, tFound); else gPending.Add(new KeyValuePair<Component, FieldInfo>(nC, tF));
				}
			}
		}

		internal static void WireLate(Component nC)
		{
			foreach (var tP in gPending.ToArray())
				if (tP.Key == nC) { gPending.Remove(tP); if (tP.Value.GetValue(nC) == null) tP.Value.SetValue(nC, nC.transform.Find(tP.Value.Name).GetComponent(tP.Value.FieldType)); }
		}

		internal static void ClearWiring() { gPending.Clear(); }

		public void SendMessage(string nMethod) { SendMessage(nMethod, null); }

		public void SendMessage(string nMethod, object nArg)
		{
			if (!activeInHierarchy) return;
			foreach (var tC in m_Components.ToArray())
				if (tC is MonoBehaviour tB && !tB.m_Destroyed) Player.Call(tB, nMethod, nArg);
		}
	}
}
