/*
 * Draws a gauge by scaling a child object named BarRed along x, so its width is proportional to a
 * count out of a maximum. Awake records the full width, SetBar turns it into a width per unit, and
 * SetCnt redraws at once. SetBar must run before SetCnt.
 */
using System;
using UnityEngine;

[Serializable]
public class Bar : MonoBehaviour
{
	private GameObject _objBar;

	private float _memori_up;

	private float _memori_width;

	private float _jikan_max;

	private float _jikan_cnt;

	public virtual void Awake()
	{
		_objBar = transform.Find("BarRed").gameObject;
		// The starting x scale of BarRed counts as the full-width gauge.
		_memori_width = _objBar.transform.localScale.x;
	}

	public virtual void Start() { }

	public virtual void Update() { }

	public virtual void SetBar(float v)
	{
		_jikan_max = v;
		// Example: full width 2 and max 10 give 0.2 per unit, so a count of 4 draws x = 0.8.
		_memori_up = _memori_width / _jikan_max;
	}

	public virtual void SetCnt(float v)
	{
		_jikan_cnt = v;
		cntBar();
	}

	private void cntBar()
	{
		// A count above the max, or NaN, is clamped to the max. A negative count passes through
		// unchanged.
		if (!(_jikan_cnt <= _jikan_max)) _jikan_cnt = _jikan_max;
		Vector3 localScale = _objBar.transform.localScale;
		localScale.x = _memori_up * _jikan_cnt;
		_objBar.transform.localScale = localScale;
	}
}
