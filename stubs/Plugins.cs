// Stand-in for two plug-ins: NGUI's widgets (UILabel, UISprite), kept and not drawn, and the nend
// ad service's NendAdInterstitial, which loads and shows no ad and reaches no network: Show prints
// a line once Load was called.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}

public class NendAdInterstitial
{
	internal static NendAdInterstitial instance;
	private bool loaded;

	/// <summary>Made on first use.</summary>
	public static NendAdInterstitial Instance { get { return instance ?? (instance = new NendAdInterstitial()); } }

	public void Load(string apiKey, string spotId) { loaded = true; }

	public void Show()
	{
		if (loaded) Player.Print("nend: interstitial shown");
	}
}
