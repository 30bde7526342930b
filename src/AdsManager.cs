/*
 * Wraps the ad plugins behind one instance that is made on first access. The init methods create,
 * load and at once hide the AdMob banner and native ads; the show and hide methods then toggle
 * them, and each needs its matching init to have run first, since the field is null before that.
 * The interstitial is remade and loaded under its stored id whenever it is shown or closed, so the
 * next call finds a fresh one. Rewarded video, Unity Ads, Heyzap and the test suite go straight to
 * their SDKs' static calls.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using GoogleMobileAds.Android;
using Heyzap;
using TestSuite;

/// <summary>
/// One place for every ad network the game uses: AdMob's banner, native ads, interstitial and
/// rewarded video, Unity Ads, Heyzap and the mediation test suite.
/// </summary>
public class AdsManager
{
	static AdsManager instance;
	/// <summary>
	/// Read only when initAdmobBanner creates the banner; changing it later does not move a banner
	/// that already exists.
	/// </summary>
	public static bool BannerAtLeft;

	IBannerClient banner;
	INativeExpressAdClient smallNativeAd, mediumNativeAd, largeNativeAd;
	InterstitialAd interstitial;
	string interstitialId;

	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new AdsManager();
			}
			return instance;
		}
	}

	public void initAdmobBanner(string id)
	{
		banner = new BannerClient();
		banner.CreateBannerView(id, AdSize.Banner, BannerAtLeft ? AdPosition.TopLeft : AdPosition.Top);
		banner.LoadAd(new AdRequest());
		// Hidden straight after loading, so the banner stays out of sight until showBanner is
		// called.
		banner.HideBannerView();
	}

	public void showBanner()
	{
		banner.ShowBannerView();
	}

	public void hideBanner()
	{
		banner.HideBannerView();
	}

	INativeExpressAdClient initNativeAd(string id, int width, int height, AdPosition position)
	{
		INativeExpressAdClient nativeAd = new NativeExpressAdClient();
		nativeAd.CreateNativeExpressAdView(id, new AdSize(width, height), position);
		nativeAd.LoadAd(new AdRequest());
		nativeAd.HideNativeExpressAdView();
		return nativeAd;
	}

	public void initSmallNativeAd(string id, int width, int height, AdPosition position)
	{
		smallNativeAd = initNativeAd(id, width, height, position);
	}

	public void initMediumNativeAd(string id, int width, int height, AdPosition position)
	{
		mediumNativeAd = initNativeAd(id, width, height, position);
	}

	public void initLargeNativeAd(string id, int width, int height, AdPosition position)
	{
		largeNativeAd = initNativeAd(id, width, height, position);
	}

	/// <summary>
	/// Only the exact strings "small", "medium" and "large" show anything; any other string does
	/// nothing.
	/// </summary>
	public void showNativeAds(string size)
	{
		if (size == "small")
		{
			smallNativeAd.ShowNativeExpressAdView();
		}
		else if (size == "medium")
		{
			mediumNativeAd.ShowNativeExpressAdView();
		}
		else if (size == "large")
		{
			largeNativeAd.ShowNativeExpressAdView();
		}
	}

	public void hideSmallNativeAd()
	{
		smallNativeAd.HideNativeExpressAdView();
	}

	public void hideMediumNativeAd()
	{
		mediumNativeAd.HideNativeExpressAdView();
	}

	public void hideLargeNativeAd()
	{
		largeNativeAd.HideNativeExpressAdView();
	}

	public void initAdmobInterstitial(string id)
	{
		interstitialId = id;
		interstitial = new InterstitialAd(id);
		interstitial.LoadAd(new AdRequest());
	}

	/// <summary>
	/// Nothing happens if the ad has not loaded. After showing, a new InterstitialAd is made and
	/// loaded under the stored id.
	/// </summary>
	public void ShowInterstitail()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			initAdmobInterstitial(interstitialId);
		}
	}

	public void HideAdmobInterstitial()
	{
		// Destroy drops the current ad, and a new one is loaded under the same id.
		interstitial.Destroy();
		initAdmobInterstitial(interstitialId);
	}

	public void RequestRewardBasedVideo(string id)
	{
		RewardBasedVideoAd.Instance.LoadAd(new AdRequest(), id);
	}

	public void ShowRewardBasedVideo()
	{
		if (RewardBasedVideoAd.Instance.IsLoaded())
		{
			RewardBasedVideoAd.Instance.Show();
		}
	}

	public void InitUnityadd(string gameId)
	{
		Advertisement.Initialize(gameId);
	}

	public void ShowUnityADS()
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}

	public void InitHeyzap(string publisherId)
	{
		HeyzapAds.Start(publisherId);
	}

	public void heyzapShow()
	{
		HZInterstitialAd.Show();
	}

	public void showTestSuite()
	{
		MediationTestSuite.Show();
	}

	/// <summary>
	/// Pause, level fail, level complete and quit all show the one interstitial.
	/// </summary>
	public void PauseAD()
	{
		ShowInterstitail();
	}

	public void LevelFailAd()
	{
		ShowInterstitail();
	}

	public void LevelCompleteAD()
	{
		ShowInterstitail();
	}

	public void QuitAD()
	{
		ShowInterstitail();
	}
}
