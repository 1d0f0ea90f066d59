// Stand-in for UnityEngine.Component, Behaviour and Transform (positions without rotation; Find makes a missing child).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject.transform; } }
		public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }
		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public Component GetComponent(Type nType) { return m_GameObject.GetComponent(nType); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public void SendMessage(string nMethod) { m_GameObject.SendMessage(nMethod, null); }
		public void SendMessage(string nMethod, object nArg) { m_GameObject.SendMessage(nMethod, nArg); }
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (this is MonoBehaviour tB && m_GameObject.activeInHierarchy) Player.EnableChanged(tB, value);
			}
		}
		public bool isActiveAndEnabled { get { return m_Enabled && m_GameObject.activeInHierarchy; } }
	}

	public class Transform : Component
	{
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();
		internal Vector3 m_LocalPosition;
		internal Vector3 m_LocalScale = Vector3.one;
		internal Vector3 m_LocalEuler;

		public Transform parent { get { return m_Parent; } set { SetParent(value); } }

		public void SetParent(Transform nParent) { SetParent(nParent, true); }

		public void SetParent(Transform nParent, bool nWorldStays)
		{
			if (nParent == m_Parent) return;
			Vector3 tPos = position;
			bool tWas = m_GameObject.activeInHierarchy;
			if (m_Parent == null) Player.gRoots.Remove(m_GameObject);
			else m_Parent.m_Children.Remove(this);
			m_Parent = nParent;
			if (nParent == null) Player.gRoots.Add(m_GameObject);
			else nParent.m_Children.Add(this);
			if (nWorldStays) position = tPos;
			if (tWas != m_GameObject.activeInHierarchy) Player.ActivationChanged(m_GameObject, !tWas);
		}

		public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
		public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }
		public Vector3 lossyScale { get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); } }
		/// <summary>
		/// Angles are added to the parent's per axis, and position below ignores rotation, whereas
		/// Unity composes rotations and turns child positions by the parent's rotation.
		/// </summary>
		public Vector3 eulerAngles
		{
			get { return m_Parent == null ? m_LocalEuler : m_Parent.eulerAngles + m_LocalEuler; }
			set { m_LocalEuler = m_Parent == null ? value : value - m_Parent.eulerAngles; }
		}
		public Quaternion rotation { get { return Quaternion.Euler(eulerAngles); } set { eulerAngles = value.eulerAngles; } }

		public Vector3 position
		{
			get { return m_Parent == null ? m_LocalPosition : m_Parent.position + Vector3.Scale(m_Parent.lossyScale, m_LocalPosition); }
			set
			{
				if (m_Parent == null) { m_LocalPosition = value; return; }
				Vector3 tS = m_Parent.lossyScale, tD = value - m_Parent.position;
				m_LocalPosition = new Vector3(tS.x == 0 ? 0 : tD.x / tS.x, tS.y == 0 ? 0 : tD.y / tS.y, tS.z == 0 ? 0 : tD.z / tS.z);
			}
		}

		public int childCount { get { return m_Children.Count; } }
		public Transform GetChild(int nIndex) { return m_Children[nIndex]; }

		/// <summary>
		/// Where Unity returns null for a path part with no such child, this makes a blank child of
		/// that name and goes on, so the result is never null.
		/// </summary>
		public Transform Find(string nName)
		{
			Transform tT = this;
			foreach (string tPart in nName.Split('/'))
			{
				Transform tFound = null;
				foreach (var tC in tT.m_Children)
					if (!tC.m_Destroyed && tC.name == tPart) { tFound = tC; break; }
				tT = tFound ?? new GameObject(tPart, tT) { m_MadeBlank = true }.transform;
			}
			return tT;
		}

		public void Translate(float nX, float nY, float nZ) { position += new Vector3(nX, nY, nZ); }
	}
}
