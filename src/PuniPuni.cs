/*
 * Makes the object pulse by scaling it up 0.1% per frame until x passes its Awake size plus 0.1,
 * then down until below that size, repeating.
 */
using UnityEngine;

[System.Serializable]
public class PuniPuni : MonoBehaviour {
    private bool _up;
    private float _upMax;
    private float _downMax;

    public PuniPuni() {
        _up = true;
    }
    
    public virtual void Awake() {
        _upMax = transform.localScale.x + 0.1f;
        _downMax = transform.localScale.x;
    }
    
    public virtual void Update() {
        if (_up) {
            // The factor is applied per frame, not per second, so the pulse speed follows the
            // frame rate.
            transform.localScale = transform.localScale * 1.001f;
            if (_upMax >= transform.localScale.x) {
            } else {
                _up = false;
            }
        } else {
            transform.localScale = transform.localScale * 0.999f;
            if (_downMax <= transform.localScale.x) {
            } else {
                _up = true;
            }
        }
    }
}
