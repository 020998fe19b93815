using UnityEngine;

/// <summary>
/// Changes scenes behind a fade to black and back; it stays through scene loads.
/// </summary>
[System.Serializable]
public class FadeManager : SingletonMonoBehaviour<FadeManager>
{
	public Color FadeColor = new Color(0, 0, 0, 0);

	private float _alpha;
	private bool _fading;
	private bool _fadeOut;
	private float _interval;
	private string _scene;

	public void Awake()
	{
		if (CheckInstance()) DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Draws the black overlay at the fade's alpha over the whole screen.
	/// </summary>
	public void OnGUI()
	{
		if (!_fading) return;
		FadeColor.a = _alpha;
		GUI.color = FadeColor;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}

	/// <summary>
	/// Fades out over interval seconds, loads the scene, then fades in over interval seconds.
	/// </summary>
	public void LoadLevel(string scene, float interval)
	{
		_scene = scene;
		_interval = interval;
		_alpha = 0;
		_fading = true;
		_fadeOut = true;
	}

	public void Update()
	{
		if (!_fading) return;
		if (_fadeOut)
		{
			_alpha += Time.deltaTime / _interval;
			if (_alpha >= 1)
			{
				_alpha = 1;
				_fadeOut = false;
				Application.LoadLevel(_scene);
			}
		}
		else
		{
			_alpha -= Time.deltaTime / _interval;
			if (_alpha <= 0)
			{
				_alpha = 0;
				_fading = false;
			}
		}
	}
}
