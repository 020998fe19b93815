/*
 * Quits the application once Escape is held on an Android device; it checks every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class AndroidExit : MonoBehaviour
{
	public virtual void Update()
	{
		if (Application.platform == RuntimePlatform.Android
			&& Input.GetKey(KeyCode.Escape)) Application.Quit();
	}
}
