/*
 * Each frame, subtracts 0.01 from the alpha of the renderer's material colour until the alpha
 * falls below zero, which fades the object out.
 */
using System;
using UnityEngine;

[Serializable]
public class MyAlpha : MonoBehaviour
{
	public MyAlpha()
	{
		alpha = new Color(0, 0, 0, 0.01f);
	}

	public Color alpha;

	public virtual void Start() { }

	public virtual void Update()
	{
		if (!(renderer.material.color.a < 0)) renderer.material.color = renderer.material.color - alpha;
	}
}
