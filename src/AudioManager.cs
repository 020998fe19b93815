using UnityEngine;

/// <summary>
/// Plays the music and the sound effects by clip name; it stays through scene loads.
/// </summary>
[System.Serializable]
public class AudioManager : SingletonMonoBehaviour<AudioManager>
{
	/// <summary>
	/// Every clip the game names (bgm1, bgm4 to bgm6, se1 to se11), set in the inspector.
	/// </summary>
	public AudioClip[] Clips;

	private AudioSource _bgm;
	private AudioSource _se;

	public void Awake()
	{
		if (!CheckInstance()) return;
		DontDestroyOnLoad(gameObject);
		_bgm = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		_bgm.loop = true;
		_se = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
	}

	/// <summary>
	/// Plays the clip looped in place of the music playing.
	/// </summary>
	public void PlayBGM(string name)
	{
		AudioClip clip = clipGet(name);
		if (clip == null) return;
		_bgm.Stop();
		_bgm.clip = clip;
		_bgm.Play();
	}

	/// <summary>
	/// Plays the clip once, over the music and the other effects.
	/// </summary>
	public void PlaySE(string name)
	{
		AudioClip clip = clipGet(name);
		if (clip != null) _se.PlayOneShot(clip);
	}

	public void StopBGM() { _bgm.Stop(); }

	public void StopSE() { _se.Stop(); }

	private AudioClip clipGet(string name)
	{
		foreach (AudioClip clip in Clips) if (clip.name == name) return clip;
		Debug.Log("AudioManager: no clip " + name);
		return null;
	}
}
