using UnityEngine;

/// <summary>
/// A MonoBehaviour base whose static Instance is the one T in the scene, looked up on first use and
/// again once that one is destroyed.
/// </summary>
[System.Serializable]
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (T)FindObjectOfType(typeof(T));
				if (_instance == null) Debug.Log(typeof(T) + " is not in the scene");
			}
			return _instance;
		}
	}

	/// <summary>
	/// True on the one instance; a second copy, as when the first scene is loaded again, destroys
	/// its object and gives false.
	/// </summary>
	protected bool CheckInstance()
	{
		if (this == Instance) return true;
		Destroy(gameObject);
		return false;
	}
}
