// Stand-in for the MoPub ads plug-in (not its code). Ads are a service: this prints what it would
// load or show. The ad unit ids are placeholders.
using UnityEngine;

public enum MoPubAdPosition
{
	TopLeft
}

public static class MoPubAds
{
	public static string _bannerAdUnitId = "banner";
	public static string _interstitialOnGpEndId = "interstitialOnGpEnd";
	public static string _interstitialOnExit = "interstitialOnExit";
	public static string _interstitialOnSelectionId = "interstitialOnSelection";
	public static string _VideoOnRewardId = "videoOnReward";

	public static void initBanner(string adUnitId, MoPubAdPosition position)
	{
		Debug.Log("Ad: banner " + adUnitId + " set up at " + position);
	}

	public static void loadAd(string adUnitId)
	{
		Debug.Log("Ad: load " + adUnitId);
	}

	public static void showAd(string adUnitId)
	{
		Debug.Log("Ad: show " + adUnitId);
	}

	public static void showBanner()
	{
		Debug.Log("Ad: show banner");
	}
}
