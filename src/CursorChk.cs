/*
 * Moves this object to follow the first touch on screen. On the began and moved phases, the touch
 * position is converted to world space and copied into the object's x and y. When there is no
 * touch, or the touch has ended, nothing changes.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CursorChk : MonoBehaviour
{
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

	private void tapMove(Vector2 xy)
	{
		// The Vector2 goes in with z 0 and only x and y come back out; the object's own z is kept.
		Vector2 point = Camera.main.ScreenToWorldPoint(xy);
		Vector3 position = transform.position;
		position.x = point.x;
		position.y = point.y;
		transform.position = position;
	}
}
