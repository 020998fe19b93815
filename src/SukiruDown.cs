/*
 * Moves its object 360 local units straight down from where Start finds it, at 200 units per
 * second, which takes about 1.8 s. It destroys the object once within 0.01 of the target, and
 * Vector3.zero marks the move as finished.
 */
using UnityEngine;
using System;

[Serializable]
public class SukiruDown : MonoBehaviour {

    private Vector3 _target;
    private float _speed;

    public SukiruDown()
    {
        _speed = 200.0f;
    }
    
    public void Start ()
    {
        _target = transform.localPosition;
        _target.y -= 360;	
	}
	
	public void Update ()
    {
        if (_target != Vector3.zero)
        {
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, _target, _speed * Time.deltaTime);

            float distance = Vector3.Distance(transform.localPosition, _target);

            if (distance < 0.01f)
            {
                _target = Vector3.zero;
                Destroy(this.gameObject);
            }
        }
	}
}
