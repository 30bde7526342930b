// Stand-in for the rest of the Google Mobile Ads plugin: the request, sizes and full-screen ads.
// No network is reached: each ad logs what it is asked to do.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public AdSize(int width, int height) { Width = width; Height = height; }

		public int Width { get; private set; }
		public int Height { get; private set; }
	}

	// Named by CustomNativeEventArgs only.
	public class CustomNativeTemplateAd { }

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; Debug.Log("[ads] interstitial " + adUnitId + " loaded"); }
		public bool IsLoaded() { return loaded; }
		public void Show() { Debug.Log("[ads] interstitial " + adUnitId + " shown"); }
		public void Destroy() { loaded = false; Debug.Log("[ads] interstitial " + adUnitId + " closed"); }
	}

	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		static string adUnitId;

		public void LoadAd(AdRequest request, string id) { adUnitId = id; Debug.Log("[ads] rewarded video " + adUnitId + " loaded"); }
		public bool IsLoaded() { return adUnitId != null; }
		public void Show() { Debug.Log("[ads] rewarded video " + adUnitId + " shown"); }
	}
}
