/*
 * Pulses the object's x and y scale. It grows by 1% per frame up to 1.5, then shrinks by 10% per
 * frame back to 1, and repeats. Each return to 1 adds a cycle; once the count passes _cntMax, the
 * pulse stops. StartSet restarts the pulse with a new limit but keeps the cycles already counted.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveScaleBigSmall : MonoBehaviour
{
	public MoveScaleBigSmall()
	{
		_move = true;
		_big = true;
		_cntMax = 1000;
		_maxScale = 1.5f;
	}

	private bool _move;

	private bool _big;

	private int _cnt;

	private int _cntMax;

	private float _maxScale;

	public virtual void Start() { }

	public virtual void Update()
	{
		if (_move) ScaleMove();
	}

	public virtual void StartSet(int max)
	{
		_cntMax = max;
		_move = true;
		_big = true;
	}

	private void ScaleMove()
	{
		float x = transform.localScale.x;
		if (_big)
		{
			// Starting from scale 1, about 41 frames of 1% growth reach 1.5; at that point the
			// scale is clamped and shrinking begins.
			x *= 1.01f;
			if (!(x <= _maxScale))
			{
				x = _maxScale;
				_big = false;
			}
		}
		else
		{
			x *= 0.9f;
			if (!(x >= 1))
			{
				x = 1;
				_cnt++;
				// With _cntMax 1000, the pulse stops on the 1001st return to scale 1.
				if (_cnt > _cntMax) _move = false;
				else _big = true;
			}
		}

		// Only x drives the size; y copies it and z is always set to 1.
		transform.localScale = new Vector3(x, x, 1f);
	}
}
