// The Unity player's part: registers the scenes (Scenes.cs), loads the first one, runs frames, and
// takes the commands wait, click, tap, show and quit from standard input, one a line.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Program
{
	private static readonly Stopwatch clock = Stopwatch.StartNew();
	private static double last;

	public static void Main(string[] args)
	{
		Player.PrefsFile = args.Length > 0 ? args[0] : "PlayerPrefs.txt";
		Scenes.Register();
		Application.LoadLevel("Loding");
		Player.Frame(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Console.WriteLine("> " + line);
			if (words[0] == "quit") break;
			else if (words[0] == "wait" && words.Length == 2) Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
			else if (words[0] == "click" && words.Length == 3) Click(words[1], words[2]);
			else if (words[0] == "tap" && words.Length == 2) Tap(words[1]);
			else if (words[0] == "show") Show();
			else Console.WriteLine("unknown command: " + line);
		}
		Player.Quit();
	}

	/// <summary>One frame about a thirtieth of a second after the last, with the time that really passed.</summary>
	private static void Step()
	{
		Thread.Sleep(Math.Max(0, (int)(last * 1000 + 33 - clock.Elapsed.TotalMilliseconds)));
		double now = clock.Elapsed.TotalSeconds;
		Player.Frame((float)(now - last));
		last = now;
	}

	private static void Wait(double seconds)
	{
		double end = clock.Elapsed.TotalSeconds + seconds;
		while (clock.Elapsed.TotalSeconds < end) Step();
	}

	private static GameObject Found(string path)
	{
		GameObject go = GameObject.Find(path);
		if (go == null) Console.WriteLine(path + " is not active or not there");
		return go;
	}

	/// <summary>A button press: the object, or its nearest parent that has the method, gets it.</summary>
	private static void Click(string path, string method)
	{
		GameObject go = Found(path);
		if (go == null) return;
		Transform t = go.transform;
		while (t != null && !Player.Receives(t.gameObject, method)) t = t.parent;
		if (t == null) Console.WriteLine(path + " has no " + method);
		else t.gameObject.SendMessage(method, SendMessageOptions.DontRequireReceiver);
		Step();
	}

	/// <summary>A finger on the object's screen point: it begins, stays still a tenth of a second, and ends.</summary>
	private static void Tap(string path)
	{
		GameObject go = Found(path);
		if (go == null) return;
		Vector2 point = Camera.main.WorldToScreenPoint(go.transform.position);
		Player.Touch(point, TouchPhase.Began);
		Step();
		double end = clock.Elapsed.TotalSeconds + 0.1;
		Player.Touch(point, TouchPhase.Stationary);
		while (clock.Elapsed.TotalSeconds < end) Step();
		Player.Touch(point, TouchPhase.Ended);
		Step();
		Player.Touches.Clear();
	}

	private static string PathOf(Transform t)
	{
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}

	/// <summary>A line for each active label, sprite, sprite renderer and animator.</summary>
	private static void Show()
	{
		foreach (GameObject go in Player.Live())
		{
			string path = PathOf(go.transform);
			UILabel label = (UILabel)go.GetComponent(typeof(UILabel));
			if (label != null) Console.WriteLine(path + " label: " + label.text.Replace("\n", "\\n"));
			UISprite sprite = (UISprite)go.GetComponent(typeof(UISprite));
			if (sprite != null) Console.WriteLine(path + " sprite: " + sprite.spriteName);
			SpriteRenderer renderer = (SpriteRenderer)go.GetComponent(typeof(SpriteRenderer));
			if (renderer != null) Console.WriteLine(path + " renderer: " + (renderer.sprite == null ? "none" : renderer.sprite.name) + (renderer.enabled ? "" : " (hidden)"));
			Animator animator = (Animator)go.GetComponent(typeof(Animator));
			if (animator != null) Console.WriteLine(path + " animator: " + string.Join(", ", animator.Parameters.Select(p => p.Key + "=" + p.Value)));
		}
	}
}
