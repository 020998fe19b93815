/*
 * At Start, sets this object's UILabel text to TextManger.Word for the index nam.
 */
using System;
using UnityEngine;

[Serializable]
public class LabelMoji : MonoBehaviour
{
	public int nam = default(int);

	public virtual void Start()
	{
		UILabel label = (UILabel)GetComponent(typeof(UILabel));
		label.text = TextManger.Word(nam);
	}
}
