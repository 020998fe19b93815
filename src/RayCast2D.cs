/*
 * For each began, moved or ended phase of the first touch, finds the 2D collider under the pointer
 * and sends it ApplyDamage.
 */
using UnityEngine;

[System.Serializable]
public class RayCast2D : MonoBehaviour {
   
    public virtual void Start() {
    }
    
    public virtual void Update() {
        // GetTouch(0) with no touch present throws, so this returns first while no finger is down.
        if (Input.touchCount == 0) {
            return;
        }
        if (Input.GetTouch(0).phase == TouchPhase.Began) {
            RayHit();
        }
        if (Input.GetTouch(0).phase == TouchPhase.Moved) {
            RayHit();
        }
        if (Input.GetTouch(0).phase == TouchPhase.Ended) {
            RayHit();
        }
    }
    
    private void RayHit() {
        // The world point comes from Input.mousePosition rather than from the touch's own
        // position.
        Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        var overlap = Physics2D.OverlapPoint(point);
        if ((bool)overlap) {
            // Once OverlapPoint finds a collider there, a downward ray from the same point picks
            // the receiver; the message needs no handler.
            var hit = Physics2D.Raycast(point, -Vector2.up);
            if ((bool)hit) {
                hit.collider.gameObject.SendMessage("ApplyDamage", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
