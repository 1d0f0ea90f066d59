// Stand-in for UnityEngine's value types (Vector2, Vector3, Quaternion with Euler angles kept, Color), Mathf and Random.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float nX, float nY) { x = nX; y = nY; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float nX, float nY, float nZ) { x = nX; y = nY; z = nZ; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public void Set(float nX, float nY, float nZ) { x = nX; y = nY; z = nZ; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
		float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
	}

	/// <summary>
	/// Keeps the Euler angles as given; Unity stores x, y, z, w and returns eulerAngles normalised
	/// to 0..360, so Euler(-90, 0, 0) reads back here as -90, not 270.
	/// </summary>
	public struct Quaternion
	{
		internal Vector3 m_Euler;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { m_Euler = new Vector3(x, y, z) }; }
		public static Quaternion Euler(Vector3 nEuler) { return new Quaternion { m_Euler = nEuler }; }
		public Vector3 eulerAngles { get { return m_Euler; } set { m_Euler = value; } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float nR, float nG, float nB, float nA) { r = nR; g = nG; b = nB; a = nA; }
		public Color(float nR, float nG, float nB) : this(nR, nG, nB, 1) { }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		/// <summary>
		/// Compares exactly; Unity compares colours with a small tolerance.
		/// </summary>
		public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color c && this == c; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() << 2 ^ b.GetHashCode() >> 2 ^ a.GetHashCode() >> 1; }
		public override string ToString() { return "RGBA(" + r.ToString("F3") + ", " + g.ToString("F3") + ", " + b.ToString("F3") + ", " + a.ToString("F3") + ")"; }
	}

	public static class Mathf
	{
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
		public static float Clamp01(float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Min(float a, float b) { return a < b ? a : b; }
	}

	public static class Random
	{
		static readonly System.Random gRandom = new System.Random();
		/// <summary>
		/// Any max at or below min gives min here; Unity gives min only when the two are equal.
		/// </summary>
		public static int Range(int nMin, int nMax) { return nMax <= nMin ? nMin : gRandom.Next(nMin, nMax); }
		public static float Range(float nMin, float nMax) { return nMin + (float)gRandom.NextDouble() * (nMax - nMin); }
	}
}
