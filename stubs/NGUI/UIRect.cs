// Stand-in for NGUI's widgets (UIRect, UIWidget, UIBasicSprite, UISprite, UILabel, UIPanel, UIAtlas): each keeps what it is given.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	protected float m_Alpha = 1f;
	public virtual float alpha { get { return m_Alpha; } set { m_Alpha = value; } }
}

public class UIWidget : UIRect
{
	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;

	public override float alpha { get { return color.a; } set { color.a = value; } }

	public virtual void MakePixelPerfect()
	{
		Vector3 tPos = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(tPos.x), Mathf.Round(tPos.y), Mathf.Round(tPos.z));
		Vector3 tScale = transform.localScale;
		transform.localScale = new Vector3(tScale.x < 0 ? -1 : 1, tScale.y < 0 ? -1 : 1, 1);
	}
}

public class UIBasicSprite : UIWidget
{
	float m_FillAmount = 1f;
	public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
}

/// <summary>
/// Has no MakePixelPerfect of its own, so it doesn't resize to the sprite as NGUI's UISprite does.
/// </summary>
public class UISprite : UIBasicSprite
{
	public string spriteName = "";
	public UIAtlas atlas;
}

public class UILabel : UIWidget
{
	string m_Text = "";
	public string text { get { return m_Text; } set { m_Text = value ?? ""; } }
}

public class UIPanel : UIRect {}

public class UIAtlas : MonoBehaviour {}
