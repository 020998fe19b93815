/*
 * At Start, logs a message and asks the NendAdInterstitial singleton to load with the given key
 * and spot strings.
 */
using System;
using UnityEngine;

[Serializable]
public class NendAdInterstitialSet : MonoBehaviour
{
	public virtual void Start()
	{
		Debug.Log("NendAdInterstitialSet読み込まれた");
		NendAdInterstitial.Instance.Load("YOUR_NEND_API_KEY", "YOUR_NEND_SPOT_ID");
	}
}
