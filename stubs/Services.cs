// Stand-in for UnityEngine's services: Application, Resources, PlayerPrefs, Debug, WWW, Screen,
// GUI and the small enums and attributes the game names. Lines are printed where Unity would act
// outside the game (opening a URL, quitting); nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public enum KeyCode { Escape = 27 }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public static class SleepTimeout { public const int NeverSleep = -1; }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponentAttribute : Attribute
	{
		public RequireComponentAttribute(Type type) { }
	}

	public static class Application
	{
		/// <summary>Not Android unless a test sets it so.</summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		/// <summary>Loads the scene at the end of the frame; an unknown name prints an error and loads nothing.</summary>
		public static void LoadLevel(string name)
		{
			if (!Player.SceneExists(name))
			{
				Player.Print("Error: Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			Player.Print("LoadLevel " + name);
			Player.LoadLevel(name);
		}

		public static void OpenURL(string url) { Player.Print("OpenURL " + url); }

		public static void Quit() { Player.Print("Application.Quit"); }
	}

	public static class Resources
	{
		/// <summary>The asset registered under that path, or null.</summary>
		public static Object Load(string path)
		{
			Object asset;
			return Player.assets.TryGetValue(path, out asset) ? asset : null;
		}
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, object> keys;
		private static string file;

		internal static void Open(string path)
		{
			file = path;
			keys = null;
		}

		/// <summary>The keys, read from the named file on first use.</summary>
		private static Dictionary<string, object> Keys
		{
			get
			{
				if (keys != null) return keys;
				keys = new Dictionary<string, object>();
				if (file == null || !File.Exists(file)) return keys;
				foreach (KeyValuePair<string, string[]> e in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file)))
				{
					if (e.Value[0] == "int") keys[e.Key] = int.Parse(e.Value[1], CultureInfo.InvariantCulture);
					else if (e.Value[0] == "float") keys[e.Key] = float.Parse(e.Value[1], CultureInfo.InvariantCulture);
					else keys[e.Key] = e.Value[1];
				}
				return keys;
			}
		}

		public static int GetInt(string key) { object v; return Keys.TryGetValue(key, out v) && v is int ? (int)v : 0; }

		public static float GetFloat(string key) { object v; return Keys.TryGetValue(key, out v) && v is float ? (float)v : 0f; }

		public static string GetString(string key) { object v; return Keys.TryGetValue(key, out v) && v is string ? (string)v : ""; }

		public static void SetInt(string key, int value) { Keys[key] = value; }

		public static void SetFloat(string key, float value) { Keys[key] = value; }

		public static void SetString(string key, string value) { Keys[key] = value; }

		public static void DeleteAll() { Keys.Clear(); }

		/// <summary>Writes the keys to the named file; with no file named they live in memory only.</summary>
		public static void Save()
		{
			if (file == null) return;
			Dictionary<string, string[]> saved = new Dictionary<string, string[]>();
			foreach (KeyValuePair<string, object> e in Keys)
			{
				string type = e.Value is int ? "int" : e.Value is float ? "float" : "string";
				saved[e.Key] = new[] { type, Convert.ToString(e.Value, CultureInfo.InvariantCulture) };
			}
			File.WriteAllText(file, JsonSerializer.Serialize(saved));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Player.Print(message == null ? "Null" : message.ToString()); }
	}

	public static class WWW
	{
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}

	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
		public static int sleepTimeout;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public static Texture2D whiteTexture { get; } = new Texture2D();
	}

	/// <summary>Kept, not drawn: the host need not call OnGUI.</summary>
	public static class GUI
	{
		public static Color color;

		public static void DrawTexture(Rect position, Texture image) { }
	}
}
