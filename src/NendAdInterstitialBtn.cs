/*
 * Opens the address held in DateManger.WallAndroid when BtnInterstitial is called.
 */
using System;
using UnityEngine;

[Serializable]
public class NendAdInterstitialBtn : MonoBehaviour
{
	public virtual void BtnInterstitial()
	{
		Application.OpenURL(DateManger.WallAndroid);
	}
}
