// Stand-in for the platform's ad views behind the plugin's IBannerClient and INativeExpressAdClient.
// No network is reached: a load succeeds at once, and show, hide and destroy are logged.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Android
{
	internal class AdView
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		/// <summary>
		/// This stub never raises OnAdFailedToLoad, OnAdOpening, OnAdClosed or
		/// OnAdLeavingApplication, while the real plugin raises them when an ad fails to load,
		/// opens, closes or leaves the app.
		/// </summary>
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		string description;

		protected void Create(string kind, string adUnitId, AdSize adSize, AdPosition position)
		{
			description = kind + " " + adUnitId + " (" + adSize.Width + "x" + adSize.Height + ", " + position + ")";
		}

		protected void Report(string what) { Debug.Log("[ads] " + description + " " + what); }

		public void LoadAd(AdRequest request)
		{
			Report("loaded");
			if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
		}
	}

	internal class BannerClient : AdView, IBannerClient
	{
		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { Create("banner", adUnitId, adSize, position); }
		public void ShowBannerView() { Report("shown"); }
		public void HideBannerView() { Report("hidden"); }
		public void DestroyBannerView() { Report("destroyed"); }
	}

	internal class NativeExpressAdClient : AdView, INativeExpressAdClient
	{
		public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) { Create("native ad", adUnitId, adSize, position); }
		public void ShowNativeExpressAdView() { Report("shown"); }
		public void HideNativeExpressAdView() { Report("hidden"); }
		public void DestroyNativeExpressAdView() { Report("destroyed"); }
	}
}
