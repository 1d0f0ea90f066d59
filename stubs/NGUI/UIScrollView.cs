// Stand-in for NGUI's UIScrollView, UIInput and UICamera.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	Vector3 m_StartPosition;

	void Awake() { m_StartPosition = transform.localPosition; }

	public void ResetPosition() { transform.localPosition = m_StartPosition; }

	public void MoveRelative(Vector3 relative) { transform.localPosition = transform.localPosition + relative; }
}

public class UIInput : MonoBehaviour
{
	public UILabel label;
	string m_Value = "";

	void Awake() { if (label == null) label = transform.Find("Label").GetComponent<UILabel>(); }

	public string value
	{
		get { return m_Value; }
		set { m_Value = value ?? ""; label.text = m_Value; }
	}
}

public class UICamera : MonoBehaviour
{
	public static Vector2 lastEventPosition { get; set; }
}
