using System;
using UnityEngine;

[Serializable]
public class MyAlpha : MonoBehaviour
{
	public MyAlpha()
	{
		alpha = new Color((float)0, (float)0, (float)0, 0.01f);
	}

	public Color alpha;

	public virtual void Start() { }

	/// <summary>
	/// Lowers alpha by 0.01 each frame, so it fades out in about 100 frames. The test is a &lt; 0,
	/// so the subtraction continues after it reaches 0.
	/// </summary>
	public virtual void Update()
	{
		if (!(((Component)this).renderer.material.color
			  .a < 0)) ((Component)this).renderer.material.color = ((Component)this).renderer.material.color - alpha;
	}
}
