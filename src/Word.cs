using System;
using UnityEngine;

[Serializable]
public class Word : MonoBehaviour
{
	/// <summary>
	/// Takes the label number from the object's name after the first underscore, so "Label_12"
	/// shows Gengo(12). A name with no underscore throws on parts[1].
	/// </summary>
	public virtual void Start()
	{
		string[] parts = transform.name.Split('_');
		int n = int.Parse(parts[1]);
		UILabel label = (UILabel)this.gameObject.GetComponent(typeof(UILabel));
		label.text = Language.Gengo(n);
	}
}
