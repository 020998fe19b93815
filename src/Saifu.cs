/*
 * Plays one pulse after StartSet. Each frame the x scale grows by 5% until it passes 1.5, then
 * shrinks by 10% until it drops below 1, where it snaps to 1 and stops.
 */
using UnityEngine;
using System;

[Serializable]
public class Saifu : MonoBehaviour
{
    private bool _move;
    private bool _big;
    private float _maxScale;
    
    public Saifu()
    {
        _maxScale = 1.5f;
    }
    
    public void Start()
    {
        
    }

    public void Update()
    {
        if (_move)
        {
            ScaleMove();

        
        }
    }

    public void StartSet()
    {
        _move = true;
        _big = true;
    }

    private void ScaleMove()
    {
        // Steps are per frame, not per second: starting from 1, nine steps pass 1.5 and four more
        // go back below 1.
        float scale = transform.localScale.x;

        if (_big == true)
        {
            scale *= 1.05f;
            if (scale > _maxScale)
            {
                scale = _maxScale;
                _big = false;

            }
        }
        else
        {
            scale *= 0.9f;
            if (scale < 1)
            {
                scale = 1;
                _move = false;
            }
        }
        transform.localScale = new Vector3(scale, scale, 1);
    }
}
