using System;
using UnityEngine;

[Serializable]
public class Word : MonoBehaviour
{
	public Word() { }

	/// <summary>
	/// Takes the label number from the object's name after the first underscore, so "Label_12"
	/// shows Gengo(12). A name with no underscore throws on array[1].
	/// </summary>
	public virtual void Start()
	{
		string text = transform.name;
		string[] array = text.Split(new char[] { '_' });
		string text2 = array[1];
		int n = int.Parse(text2);
		string text3 = Language.Gengo(n);
		UILabel uILabel = (UILabel)this.gameObject.GetComponent(typeof(UILabel));
		uILabel.text = text3;
	}
}
