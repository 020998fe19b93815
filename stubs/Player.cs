// Stand-in for the Unity player's loop, not a Unity API: what host/ and tests/ call to play the
// player's part. It registers scene builders and Resources assets, names the PlayerPrefs file,
// sets touches and keys, and runs frames (Awake, Start, Update, Invoke, Destroy, scene loads).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		private static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
		private static readonly List<Object> doomed = new List<Object>();
		private static List<GameObject> building;
		private static string nextScene;
		internal static Vector3 mouse;

		/// <summary>Every line the stand-in printed: logs, URLs opened, clips played, errors.</summary>
		public static readonly List<string> Log = new List<string>();
		public static readonly List<Touch> Touches = new List<Touch>();
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		/// <summary>Game time: the sum of the frames' deltaTime.</summary>
		public static float Clock;

		public static string PrefsFile { set { PlayerPrefs.Open(value); } }

		public static void Print(string line)
		{
			Console.WriteLine(line);
			Log.Add(line);
		}

		/// <summary>Registers the builder of a scene, as Unity's build settings list the scene.</summary>
		public static void Scene(string name, Action build) { scenes[name] = build; }

		/// <summary>Registers what Resources.Load(path) gives; a GameObject built here is a prefab, not in the scene.</summary>
		public static void Asset(string path, Func<Object> build)
		{
			building = new List<GameObject>();
			Object asset = build();
			foreach (GameObject go in building)
			{
				go.asset = true;
				objects.Remove(go);
			}
			building = null;
			assets[path] = asset;
		}

		internal static bool SceneExists(string name) { return scenes.ContainsKey(name); }

		internal static void LoadLevel(string name) { nextScene = name; }

		public static void Touch(Vector2 position, TouchPhase phase)
		{
			Touches.Clear();
			Touches.Add(new Touch { position = position, phase = phase });
			mouse = position;
		}

		/// <summary>One frame: Starts, Updates, due Invokes, Destroys, then a pending scene load.</summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Clock += deltaTime;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.started && Runs(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours()) if (b.started && Runs(b)) Call(b, "Update");
			while (true)
			{
				Tuple<MonoBehaviour, string, float> due = invokes.Where(i => i.Item3 <= Clock).OrderBy(i => i.Item3).FirstOrDefault();
				if (due == null) break;
				invokes.Remove(due);
				if (!due.Item1.destroyed) Call(due.Item1, due.Item2);
			}
			EndOfFrame();
		}

		/// <summary>OnApplicationQuit on every active component, then PlayerPrefs.Save, as the player does on exit.</summary>
		public static void Quit()
		{
			foreach (MonoBehaviour b in Behaviours()) Call(b, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		/// <summary>Empties the player for a new run: no objects, no invokes, no touches, prefs in memory.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) Kill(go);
			objects.Clear();
			invokes.Clear();
			doomed.Clear();
			nextScene = null;
			Log.Clear();
			Touches.Clear();
			Keys.Clear();
			Clock = 0;
			Application.platform = RuntimePlatform.LinuxPlayer;
			NendAdInterstitial.instance = null;
			PlayerPrefs.Open(null);
		}

		/// <summary>The scene's active objects, in creation order.</summary>
		public static IEnumerable<GameObject> Live()
		{
			return objects.Where(g => g.activeInHierarchy).ToArray();
		}

		private static MonoBehaviour[] Behaviours()
		{
			return Live().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.awoken && !b.destroyed).ToArray();
		}

		private static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void Created(GameObject go)
		{
			objects.Add(go);
			if (building != null) building.Add(go);
		}

		/// <summary>Awake on the object's components and its children's, if it is active and not being built.</summary>
		internal static void Wake(GameObject go)
		{
			if (building != null || go.asset || !go.activeInHierarchy) return;
			WakeComponents(go);
			foreach (Transform child in go.transform.children.ToArray()) Wake(child.gameObject);
		}

		private static void WakeComponents(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c.awoken || c.destroyed || !go.activeInHierarchy) continue;
				c.awoken = true;
				Call(c, "Awake");
			}
		}

		/// <summary>Finds the method, public or private, in the class or a base class, and calls it; an exception is printed.</summary>
		internal static bool Call(Component c, string method)
		{
			MethodInfo m = Method(c.GetType(), method);
			if (m == null) return false;
			try
			{
				m.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				Print(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
			}
			return true;
		}

		/// <summary>True when a component of the object has the method.</summary>
		public static bool Receives(GameObject go, string method)
		{
			return go.components.Any(c => Method(c.GetType(), method) != null);
		}

		/// <summary>The method without parameters, public or private, of the class or a base class.</summary>
		private static MethodInfo Method(Type type, string method)
		{
			MethodInfo m = null;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return m;
		}

		internal static void Invoke(MonoBehaviour target, string method, float time)
		{
			invokes.Add(Tuple.Create(target, method, Clock + time));
		}

		internal static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null)) doomed.Add(obj);
		}

		private static void Kill(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
			objects.Remove(go);
		}

		private static void EndOfFrame()
		{
			while (doomed.Count > 0)
			{
				Object obj = doomed[0];
				doomed.RemoveAt(0);
				if (obj is GameObject go)
				{
					go.transform.SetParent(null);
					Kill(go);
				}
				else if (obj is Component c)
				{
					c.destroyed = true;
					c.owner.components.Remove(c);
				}
			}
			if (nextScene == null) return;
			string name = nextScene;
			nextScene = null;
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null && !go.kept) Kill(go);
			invokes.RemoveAll(i => i.Item1.destroyed);
			building = new List<GameObject>();
			scenes[name]();
			List<GameObject> built = building;
			building = null;
			foreach (GameObject go in built) if (go.activeInHierarchy) WakeComponents(go);
		}

		/// <summary>Instantiate: a copy of the object and its children, each component a new instance with the original's public fields.</summary>
		internal static GameObject Clone(GameObject original, Vector3? position)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			List<GameObject> outer = building;
			building = new List<GameObject>();
			GameObject copy = Copy(original, null);
			copy.name = original.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			List<GameObject> made = building;
			building = outer;
			if (outer != null) outer.AddRange(made);
			Wake(copy);
			return copy;
		}

		private static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.active = original.active;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) f.SetValue(n, f.GetValue(c));
				copy.Attach(n);
			}
			foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}
	}
}
