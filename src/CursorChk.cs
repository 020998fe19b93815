using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CursorChk : MonoBehaviour
{
	public CursorChk() { }

	/// <summary>
	/// Only the first touch moves the object. Both Began and Moved track the finger; Ended leaves
	/// it where it was.
	/// </summary>
	public virtual void Update()
	{
		if (Input.touchCount == 0) return;
		if (Input.GetTouch(0).phase == TouchPhase.Began)
		{
			tapMove(Input.GetTouch(0).position);
		}
		else if (Input.GetTouch(0).phase == TouchPhase.Moved)
		{
			tapMove(Input.GetTouch(0).position);
		}
		else if (Input.GetTouch(0).phase == TouchPhase.Ended) return;
	}

	/// <summary>
	/// Puts the object's x and y at the touch point in world space and keeps its z. The conversion
	/// uses Camera.main, so a main camera must exist.
	/// </summary>
	private void tapMove(Vector2 xy)
	{
		Vector2 vector2 = (Vector2)Camera.main.ScreenToWorldPoint((Vector3)xy);
		float x = vector2.x;
		Vector3 position = transform.position;
		float num;
		Vector3 vector3;
		float x2;
		position.x = x2 = x;
		Vector3 position2;
		transform.position = position2 = position;
		num = vector2.y;
		vector3 = transform.position;
		float y;
		vector3.y = y = num;
		Vector3 position3;
		transform.position = position3 = vector3;
	}
}
