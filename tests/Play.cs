using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as host/ does: a fresh player and fresh game statics, as a new start of the
/// program, the scenes that host/ builds, and frames of game time.
/// </summary>
public static class Play
{
	public static readonly string Prefs = Path.Combine(Path.GetTempPath(), "game-tests-prefs.json");
	private static readonly List<Tuple<FieldInfo, object>> initial = new List<Tuple<FieldInfo, object>>();

	/// <summary>Keeps the game's static fields as they are before any of its code runs.</summary>
	static Play()
	{
		foreach (Type type in typeof(DateManger).Assembly.GetTypes())
		{
			if (type.ContainsGenericParameters) continue;
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) initial.Add(Tuple.Create(f, Copy(f.GetValue(null))));
		}
	}

	private static object Copy(object value) { return value is System.Array array ? array.Clone() : value; }

	/// <summary>A new start of the program: nothing in memory, the saved keys read back from the file.</summary>
	public static void Start(bool keepSave = false)
	{
		if (!keepSave) File.Delete(Prefs);
		Player.Reset();
		foreach (Tuple<FieldInfo, object> field in initial) field.Item1.SetValue(null, Copy(field.Item2));
		Player.PrefsFile = Prefs;
		Scenes.Register();
	}

	/// <summary>Quits as the host does, saving the keys, and starts again from the file.</summary>
	public static void Restart()
	{
		Player.Quit();
		Start(true);
	}

	/// <summary>A first start through the title's BtnStart into the classroom.</summary>
	public static void NewGame()
	{
		Start();
		Load("Loding");
		Frames(2);
		Click("TaitolManager", "BtnStart");
		Frames(1.5f);
	}

	/// <summary>The lesson button, a subject and BtnOk, as a player starts a lesson.</summary>
	public static void Lesson(int subject)
	{
		Click("BtnJyugyou", "BtnJyugyou");
		Click("GamenSelectManager", "Btn" + subject);
		Click("GamenSelectManager", "BtnOk");
	}

	/// <summary>Moves the saved lesson clock back, as if that many seconds passed while the game was closed.</summary>
	public static void Rewind(int seconds)
	{
		string[] keys = new string[16];
		keys[15] = "jyugyouStartTime";
		for (int i = 0; i < 15; i++) keys[i] = "chkNowTime" + i;
		foreach (string key in keys) PlayerPrefs.SetString(key, (long.Parse(PlayerPrefs.GetString(key)) - seconds * 10000000L).ToString());
	}

	public static int Count(string name) { return Player.Live().Count(g => g.name == name); }

	/// <summary>The Ugoki value of the pupil's figure.</summary>
	public static object Ugoki(int pupil)
	{
		GameObject figure = Player.Live().First(g => g.transform.parent != null && g.transform.parent.name == "Seito_" + pupil && g.GetComponent(typeof(Animator)) != null);
		return ((Animator)figure.GetComponent(typeof(Animator))).Parameters["Ugoki"];
	}

	/// <summary>Builds and loads a scene of the test's own, with the objects a scene would place.</summary>
	public static void Build(Action build)
	{
		Player.Scene("Parts", build);
		Load("Parts");
		Player.Frame(0);
	}

	/// <summary>A finger x, y world units from the middle of the screen in the given phase, for one frame.</summary>
	public static void Finger(float x, float y, TouchPhase phase, float dt = 1 / 30f)
	{
		Player.Touch(Camera.main.WorldToScreenPoint(Camera.main.transform.position + new Vector3(x, y, 0)), phase);
		Player.Frame(dt);
		if (phase == TouchPhase.Ended) Player.Touches.Clear();
	}

	public static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Player.Frame(0);
	}

	/// <summary>Frames of game time, dt seconds each.</summary>
	public static void Frames(float seconds, float dt = 0.1f)
	{
		for (float t = 0; t < seconds; t += dt) Player.Frame(dt);
	}

	/// <summary>A button press, as the host's click: the object or its nearest parent with the method gets it.</summary>
	public static void Click(string path, string method)
	{
		Transform t = GameObject.Find(path).transform;
		while (!Player.Receives(t.gameObject, method)) t = t.parent;
		t.gameObject.SendMessage(method, SendMessageOptions.DontRequireReceiver);
		Player.Frame(0.03f);
	}

	/// <summary>A tap on the object's screen point, as the host's: began, still for 0.1 s, ended.</summary>
	public static void Tap(string path)
	{
		Vector2 point = Camera.main.WorldToScreenPoint(GameObject.Find(path).transform.position);
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Stationary, TouchPhase.Stationary, TouchPhase.Ended })
		{
			Player.Touch(point, phase);
			Player.Frame(1 / 30f);
		}
		Player.Touches.Clear();
	}

	public static T Get<T>(string path) where T : Component
	{
		return (T)GameObject.Find(path).GetComponent(typeof(T));
	}

	public static string Label(string path) { return Get<UILabel>(path).text; }

	public static string Sprite(string path) { return Get<UISprite>(path).spriteName; }

	public static object Field(object target, string name)
	{
		return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
	}

	/// <summary>Calls a method of the game's, private ones too.</summary>
	public static object Call(object target, string name, params object[] args)
	{
		return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
	}

	/// <summary>No exception was printed.</summary>
	public static void Clean()
	{
		Assert.DoesNotContain(Player.Log, line => line.Contains("Exception") || line.StartsWith("Error"));
	}
}
