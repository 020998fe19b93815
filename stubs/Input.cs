// Stand-in for UnityEngine's input, camera and 2D physics queries: Input, Touch, Camera,
// Collider2D, BoxCollider2D, Rigidbody2D, Physics2D and RaycastHit2D. Touches and keys are set by
// host/ through Player; colliders are boxes, and there is no physics simulation.
using System;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static int touchCount { get { return Player.Touches.Count; } }

		/// <summary>Throws when there is no touch of that index, as Unity does.</summary>
		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= Player.Touches.Count) throw new ArgumentException("Index out of bounds.");
			return Player.Touches[index];
		}

		/// <summary>Follows the first touch.</summary>
		public static Vector3 mousePosition { get { return Player.mouse; } }

		/// <summary>True on the frame the first touch begins.</summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Player.Touches.Count > 0 && Player.Touches[0].phase == TouchPhase.Began;
		}

		public static bool GetKey(KeyCode key) { return Player.Keys.Contains(key); }
	}

	/// <summary>Orthographic: Screen.height pixels span 2 × orthographicSize world units around the camera.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Player.Live().Where(g => g.tag == "MainCamera").Select(g => (Camera)g.GetComponent(typeof(Camera))).FirstOrDefault(c => c != null); }
		}

		private float unit { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / unit + Screen.width / 2f, (w.y - c.y) / unit + Screen.height / 2f, w.z - c.z);
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal Vector2 min { get { Vector3 p = transform.position; return new Vector2(p.x + offset.x - size.x / 2, p.y + offset.y - size.y / 2); } }

		internal Vector2 max { get { Vector3 p = transform.position; return new Vector2(p.x + offset.x + size.x / 2, p.y + offset.y + size.y / 2); } }
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		internal float distance;

		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		private static BoxCollider2D[] colliders()
		{
			return Player.Live().SelectMany(g => g.components).OfType<BoxCollider2D>().Where(c => c.enabled).ToArray();
		}

		/// <summary>An active collider whose box holds the point.</summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return colliders().FirstOrDefault(c => c.min.x <= point.x && point.x <= c.max.x && c.min.y <= point.y && point.y <= c.max.y);
		}

		/// <summary>The nearest collider along the ray; one holding the origin is hit at 0, ties go to the lowest z.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return colliders().Select(c => new RaycastHit2D { collider = c, distance = enter(c, origin, direction) })
				.Where(h => h.distance >= 0).OrderBy(h => h.distance).ThenBy(h => h.collider.transform.position.z).FirstOrDefault();
		}

		/// <summary>The distance along the ray to the box, or -1 when the ray misses it.</summary>
		private static float enter(BoxCollider2D c, Vector2 o, Vector2 d)
		{
			float near = 0, far = float.MaxValue;
			float[] origin = { o.x, o.y }, dir = { d.x, d.y }, min = { c.min.x, c.min.y }, max = { c.max.x, c.max.y };
			for (int i = 0; i < 2; i++)
			{
				if (dir[i] == 0)
				{
					if (origin[i] < min[i] || origin[i] > max[i]) return -1;
					continue;
				}
				float t1 = (min[i] - origin[i]) / dir[i], t2 = (max[i] - origin[i]) / dir[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}
}
