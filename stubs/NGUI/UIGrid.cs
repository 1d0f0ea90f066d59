// Stand-in for NGUI's UIWidgetContainer and UIGrid: Reposition lays the active children out in cells, in child order.
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour {}

public class UIGrid : UIWidgetContainer
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine;

	void Start() { Reposition(); }

	public void Reposition()
	{
		int x = 0, y = 0;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform tChild = transform.GetChild(i);
			if (!tChild.gameObject.activeSelf) continue;
			float tZ = tChild.localPosition.z;
			tChild.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, cellHeight * -y, tZ)
				: new Vector3(cellWidth * y, cellHeight * -x, tZ);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
	}
}
