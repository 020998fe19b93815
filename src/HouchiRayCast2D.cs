/*
 * Sends touches to HouchiManager. On the Began, Moved or Ended phase of the first touch, it finds
 * the 2D collider under the pointer and passes its object to ObjHit. RequireComponent guarantees
 * that HouchiManager is on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(HouchiManager))]
[System.Serializable]
public class HouchiRayCast2D : MonoBehaviour {
	private HouchiManager _houchiPutS;

	// Use this for initialization
	public void  Start (){
		_houchiPutS = (HouchiManager)GetComponent(typeof(HouchiManager));	
	}
	
	// Update is called once per frame
	public void  Update (){
		if (Input.touchCount == 0) {
			return;
		}

		if (Input.GetTouch(0).phase == TouchPhase.Began) {// タッチした時
			RayHit();
		}	
		if (Input.GetTouch(0).phase == TouchPhase.Moved) {// 指を動かした
			RayHit();
		}
		if (Input.GetTouch(0).phase == TouchPhase.Ended) {// 指を離した
			RayHit();
		}
	}

	private void  RayHit (){
		// This uses the mouse position, which Unity by default also sets from the first touch.
		Vector2 mousePosition = (Vector2)(Camera.main.ScreenToWorldPoint(Input.mousePosition));
		Collider2D hit_collider = Physics2D.OverlapPoint(mousePosition);
		if (hit_collider) {
			// Casts downward from the same point and passes the first collider hit; ObjHit ignores
			// objects that are not in its slots.
			RaycastHit2D hit = Physics2D.Raycast(mousePosition, -Vector2.up);
			if (hit) {
				_houchiPutS.ObjHit(hit.collider.gameObject);
			}
		}
	}
}
