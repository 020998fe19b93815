// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform, with only the members that the game, host/ and tests/ call. Player.cs runs them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's object model over Player's object list: a destroyed object reads as null,
	/// and objects, components and transforms hold plain fields that Player reads and runs.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		private string _name;

		public virtual string name { get { return _name; } set { _name = value; } }

		/// <summary>A destroyed object compares equal to null, as Unity's overloaded == does.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		public override bool Equals(object o) { return o is Object other ? this == other : false; }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Player.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public static Object Instantiate(Object original)
		{
			// A Component passed here becomes null and Player.Clone throws, while Unity copies
			// that component's GameObject and returns the copied component.
			return Player.Clone(original as GameObject, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The rotation is ignored in this stub, unlike Unity, which gives the copy that
			// rotation.
			return Player.Clone(original as GameObject, position);
		}

		public static Object FindObjectOfType(Type type)
		{
			return Player.Live().SelectMany(g => g.components).FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;
		internal bool asset;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Player.Created(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			Player.Wake(this);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
		}

		public void SetActive(bool value)
		{
			active = value;
			Player.Wake(this);
		}

		public void SetActiveRecursively(bool value)
		{
			foreach (Transform child in transform.children.ToArray()) child.gameObject.SetActiveRecursively(value);
			SetActive(value);
		}

		/// <summary>Calls the method, public or private, on every component of this object that has it.</summary>
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			// The options are ignored in this stub. With RequireReceiver and no component having
			// the method, Unity logs an error, while this stub does nothing.
			foreach (Component c in components.ToArray()) Player.Call(c, methodName);
		}

		/// <summary>The first active object of that name; "A/B" matches an object B whose parent is A.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			return Player.Live().FirstOrDefault(g =>
			{
				Transform t = g.transform;
				for (int i = path.Length - 1; i >= 0; i--)
				{
					if (t == null || t.name != path[i]) return false;
					t = t.parent;
				}
				return true;
			});
		}

		public static GameObject FindWithTag(string tag)
		{
			return Player.Live().FirstOrDefault(g => g.tag == tag);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public Renderer renderer { get { return owner.renderer; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }

		public Component GetComponent(string type) { return owner.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls the method by name, private ones too, after that many seconds of game time.</summary>
		public void Invoke(string methodName, float time) { Player.Invoke(this, methodName, time); }
	}

	public class Transform : Component
	{
		private Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>The parent's position plus localPosition: the stand-in has no rotation, and scale does not carry.</summary>
		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		/// <summary>Setting the parent keeps the world position, as Unity does.</summary>
		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 world = position;
				SetParent(value);
				position = world;
			}
		}

		internal void SetParent(Transform value)
		{
			if (!ReferenceEquals(_parent, null)) _parent.children.Remove(this);
			_parent = value;
			if (!ReferenceEquals(value, null)) value.children.Add(this);
		}

		/// <summary>A child path from this transform, inactive objects included.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => !c.destroyed && c.name == part);
				if (t == null) return null;
			}
			return t;
		}
	}
}
