// Stand-in for NGUI's UIScrollView, UIInput (with its onChange, as a scene wires it), EventDelegate and UICamera.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	Vector3 m_StartPosition;

	void Awake() { m_StartPosition = transform.localPosition; }

	public void ResetPosition() { transform.localPosition = m_StartPosition; }

	public void MoveRelative(Vector3 relative) { transform.localPosition = transform.localPosition + relative; }
}

// A typed change runs onChange; an empty input shows the text its label held before anything was typed.
public class UIInput : MonoBehaviour
{
	public UILabel label;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string m_Value = "";
	string m_DefaultText;

	void Awake() { if (label == null) label = transform.Find("Label").GetComponent<UILabel>(); }

	public string value
	{
		get { return m_Value; }
		set
		{
			if (m_DefaultText == null) m_DefaultText = label.text;
			string tOld = m_Value;
			m_Value = value ?? "";
			label.text = m_Value.Length > 0 ? m_Value : m_DefaultText;
			if (m_Value != tOld) EventDelegate.Execute(onChange);
		}
	}
}

// A method of a behaviour, wired in the scene's inspector.
public class EventDelegate
{
	readonly MonoBehaviour m_Target;
	readonly string m_MethodName;

	public EventDelegate(MonoBehaviour target, string methodName) { m_Target = target; m_MethodName = methodName; }

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate tDelegate in list.ToArray()) tDelegate.m_Target.GetType().GetMethod(tDelegate.m_MethodName).Invoke(tDelegate.m_Target, null);
	}
}

public class UICamera : MonoBehaviour
{
	public static Vector2 lastEventPosition { get; set; }
}
