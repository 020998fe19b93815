/*
 * A gauge like Bar, except the drawn value moves toward a target by a fixed step each frame
 * instead of jumping to it. SetBar sets the max, the step, and a start value that becomes both the
 * drawn value and the target. SetCnt changes only the target. Update then steps _jikan_genzai
 * toward _jikan_cnt and redraws. BarMoveChk reports when the two are equal, meaning the motion has
 * finished.
 */
using System;
using UnityEngine;

[Serializable]
public class BarMove : MonoBehaviour
{
	private GameObject _objBar;

	private float _memori_up;

	private float _memori_width;

	private float _jikan_max;

	private float _jikan_cnt;

	/// <summary>
	/// _jikan_genzai is the value currently drawn. _jikan_cnt is the target it moves toward.
	/// </summary>
	private float _jikan_genzai;

	private float _speed;

	public virtual void Awake()
	{
		_objBar = transform.Find("BarRed").gameObject;
		_memori_width = _objBar.transform.localScale.x;
	}

	public virtual void Start() { }

	public virtual void Update()
	{
		if (_jikan_genzai != _jikan_cnt)
		{
			// When the drawn value is above the target, it steps down. After each step it is
			// clamped so it never overshoots: shown 5, target 3.5, speed 1 goes to 4, then to 3.5,
			// and then stops.
			if (!(_jikan_genzai <= _jikan_cnt))
			{
				_jikan_genzai -= _speed;
				if (!(_jikan_genzai >= _jikan_cnt)) _jikan_genzai = _jikan_cnt;
			}
			else
			{
				_jikan_genzai += _speed;
				if (!(_jikan_genzai <= _jikan_cnt)) _jikan_genzai = _jikan_cnt;
			}

			cntBar();
		}
	}

	public virtual void SetBar(float v, float s, float syoki)
	{
		_jikan_max = v;
		_jikan_genzai = syoki;
		_jikan_cnt = syoki;
		_speed = s;
		_memori_up = _memori_width / _jikan_max;
		// Draws the start value right away, so the gauge is correct before the first Update.
		cntBar();
	}

	public virtual void SetCnt(float v)
	{
		_jikan_cnt = v;
	}

	private void cntBar()
	{
		// If the drawn value exceeds the max, both it and the target are set to the max, so the
		// motion ends at full width.
		if (!(_jikan_genzai <= _jikan_max))
		{
			_jikan_genzai = _jikan_max;
			_jikan_cnt = _jikan_max;
		}

		Vector3 localScale = _objBar.transform.localScale;
		localScale.x = _memori_up * _jikan_genzai;
		_objBar.transform.localScale = localScale;
	}

	public virtual bool BarMoveChk()
	{
		bool result = false;
		// Exact float equality works here because each step clamps the drawn value onto the target
		// itself.
		if (_jikan_genzai == _jikan_cnt) result = true;
		return result;
	}
}
