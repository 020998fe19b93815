// Stand-in for UnityEngine's value types and math: Vector2, Vector3, Quaternion, Color, Rect,
// Mathf, Random and Time, with only the members that the game and host/ call.
using System;
using System.Diagnostics;

namespace UnityEngine
{
	/// <summary>
	/// Backs the game's vectors, colours and rects with plain per-field float arithmetic and Random
	/// with a System.Random; Time reads a stopwatch for realtimeSinceStartup and takes its
	/// deltaTime from the host each frame.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 up { get { return new Vector2(0, 1); } }

		public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x, -a.y); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		/// <summary>
		/// The coordinates are joined with default float formatting, so Vector2.up prints (0, 1),
		/// unlike Unity, which writes each coordinate with a fixed number of decimals.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		/// <summary>Equal within 1e-5, as Unity compares vectors.</summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return Distance(a, b) < 1e-5f; }

		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals(object o) { return o is Vector3 v && this == v; }

		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta || distance == 0) return target;
			return current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color operator -(Color x, Color y) { return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }

		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>An int from min up to max, max excluded.</summary>
		public static int Range(int min, int max) { return min >= max ? min : random.Next(min, max); }

		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Time
	{
		private static readonly Stopwatch watch = Stopwatch.StartNew();

		/// <summary>Set by Player.Frame for each frame.</summary>
		public static float deltaTime { get; internal set; }

		public static float realtimeSinceStartup { get { return (float)watch.Elapsed.TotalSeconds; } }
	}
}
