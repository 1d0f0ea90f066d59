// Stand-in for LeanTween (moveSplineLocal only): a hidden "~LeanTween" object moves each target along the spline per frame.
using System.Collections.Generic;
using UnityEngine;

public class LTDescr
{
	public GameObject gameObject;
	public float time, passed;
	internal Vector3[] m_Points;

	internal bool Step(float nDelta)
	{
		if (gameObject == null) return true;
		passed += nDelta;
		float t = time <= 0 ? 1 : Mathf.Clamp01(passed / time);
		gameObject.transform.localPosition = Interp(t);
		return t >= 1;
	}

	// LeanTween's LTSpline: a Catmull-Rom curve through points 1..n-2; the first and last points only steer it.
	Vector3 Interp(float t)
	{
		int tSections = m_Points.Length - 3;
		int i = System.Math.Min((int)(t * tSections), tSections - 1);
		float u = t * tSections - i;
		Vector3 a = m_Points[i], b = m_Points[i + 1], c = m_Points[i + 2], d = m_Points[i + 3];
		return .5f * ((-a + 3f * b - 3f * c + d) * (u * u * u) + (2f * a - 5f * b + 4f * c - d) * (u * u) + (-a + c) * u + 2f * b);
	}
}

public class LeanTween : MonoBehaviour
{
	static readonly List<LTDescr> gTweens = new List<LTDescr>();
	static LeanTween gDriver;

	public static LTDescr moveSplineLocal(GameObject gameObject, Vector3[] to, float time)
	{
		if (gDriver == null)
		{
			gTweens.Clear();
			gDriver = new GameObject("~LeanTween").AddComponent<LeanTween>();
		}
		gTweens.RemoveAll(d => d.gameObject == gameObject);
		var tDescr = new LTDescr { gameObject = gameObject, time = time, m_Points = (Vector3[])to.Clone() };
		gTweens.Add(tDescr);
		return tDescr;
	}

	void Update()
	{
		foreach (var tDescr in gTweens.ToArray())
			if (tDescr.Step(Time.deltaTime)) gTweens.Remove(tDescr);
	}
}
