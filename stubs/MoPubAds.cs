// Stand-in for MoPubAds, the ad service's plug-in: it shows no ad, and logs what it was asked
// to show.
using UnityEngine;

public static class MoPubAds
{
	public static string _interstitialOnGpEndId = "interstitialOnGpEnd";
	public static string _interstitialOnSelectionId = "interstitialOnSelection";

	public static void showAd (string adUnitId)
	{
		Debug.Log ("Ad asked for: " + adUnitId);
	}

	public static void showBanner ()
	{
		Debug.Log ("Banner asked for");
	}

	public static void hideBanner ()
	{
		Debug.Log ("Banner hidden");
	}
}
