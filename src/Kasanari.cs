/*
 * Once at Start, sets this object's local z from its local y, so objects placed higher get a
 * slightly larger z. Nothing changes after that.
 */
using System;
using UnityEngine;

[Serializable]
public class Kasanari : MonoBehaviour
{
	public Kasanari()
	{
		_kisoZ = 5f;
		_haba = 0.01f;
		_bigY = 5f;
	}

	private float _kisoZ;

	private float _haba;

	private float _bigY;

	public virtual void Start()
	{
		changeZ();
	}

	public virtual void Update() { }

	private void changeZ()
	{
		float y = transform.localPosition.y;
		// Example: y 0 gives 5 + (0 + 5) × 0.01 = 5.05, and y -5 gives exactly 5.
		float z = _kisoZ + (y + _bigY) * _haba;
		Vector3 localPosition = transform.localPosition;
		localPosition.z = z;
		transform.localPosition = localPosition;
	}
}
