// Stand-in for the AdMob plug-in's interstitial ads: no ad service is reached. It prints what it
// does, and shows an interstitial only once one was loaded.
using UnityEngine;

public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd();

	bool loaded;

	public static AdmobAd Instance() => instance;

	// The flag is the plug-in's own; the stand-in has no use for it.
	public void LoadInterstitialAd(bool flag)
	{
		loaded = true;
		Debug.Log("interstitial loaded");
	}

	public void ShowInterstitialAd()
	{
		if (loaded)
			Debug.Log("interstitial shown");
		loaded = false;
	}
}
