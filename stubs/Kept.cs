// Stand-in for the UnityEngine parts that draw or play: Renderer, SpriteRenderer, Material, Sprite,
// Animator, AudioClip and AudioSource. They keep their state for host/ and tests to read; nothing
// is drawn, and a clip played is printed as a line.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;

		/// <summary>One material of its own for each renderer.</summary>
		public Material material { get; } = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	/// <summary>A blank placeholder with a name.</summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		/// <summary>The values set, by parameter name.</summary>
		public IReadOnlyDictionary<string, object> Parameters { get { return parameters; } }

		public void SetInteger(string name, int value) { parameters[name] = value; }

		public void SetBool(string name, bool value) { parameters[name] = value; }
	}

	/// <summary>A blank placeholder with a name.</summary>
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play() { Player.Print("Audio " + clip.name + (loop ? " (loop)" : "")); }

		public void PlayOneShot(AudioClip one) { Player.Print("Audio " + one.name); }

		public void Stop() { }
	}
}
