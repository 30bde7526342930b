using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// adInitialize's calls through AdsManager to the ad networks' stand-ins.
public class AdsTests : EngineTest
{
	static void AdScene()
	{
		adInitialize ads = new GameObject("Ads").AddComponent<adInitialize>();
		SetField(ads, "BannerId", "B");
		SetField(ads, "InterstitialId", "I");
		SetField(ads, "unityid", "U");
		SetField(ads, "heyzappid", "H");
		SetField(ads, "admobRewardedVideo", "R");
		ads.smallNativeID = "S";
		ads.mediumNativeID = "M";
		ads.largeNativeID = "L";
		ads.largeNativePosition = AdPosition.Center;
	}

	[Fact]
	public void EachPublicCallShowsOrHidesTheAdItNames()
	{
		Time.timeScale = 0;
		LoadScene(AdScene);
		Assert.Equal(1, Time.timeScale);
		adInitialize ads = Object.FindObjectOfType<adInitialize>();
		log.Clear();

		ads.showAdmobBanner();
		ads.hideAdmobBanner();
		ads.showSmallNativeAd();
		ads.showmediumNativeAd();
		ads.showlargeNativeAd();
		ads.hideSmallNativeAd();
		ads.hideMediumNativeAd();
		ads.hideLargeNativeAd();
		ads.showAdmobInterstitial();
		ads.hideInterstitial();
		ads.requestAdmobRewarded();
		ads.showAdmobRewarded();
		ads.showUnityAD();
		ads.showHeyzap();
		ads.showTestSuite();
		Assert.Equal(new[]
		{
			"[ads] banner B (320x50, TopLeft) shown",
			"[ads] banner B (320x50, TopLeft) hidden",
			"[ads] native ad S (280x80, Top) shown",
			"[ads] native ad M (280x132, Top) shown",
			"[ads] native ad L (280x250, Center) shown",
			"[ads] native ad S (280x80, Top) hidden",
			"[ads] native ad M (280x132, Top) hidden",
			"[ads] native ad L (280x250, Center) hidden",
			"hide large native ad",
			"[ads] interstitial I shown",
			"[ads] interstitial I loaded",
			"[ads] interstitial I closed",
			"[ads] interstitial I loaded",
			"[ads] rewarded video R loaded",
			"[ads] rewarded video R shown",
			"[ads] Unity Ads U video shown",
			"[ads] Heyzap interstitial shown",
			"[ads] mediation test suite shown",
		}, log);
	}

	[Fact]
	public void AdsAreSetUpOnceARunAndTheBannerStaysHidden()
	{
		BuildList(1, AdScene);
		Application.LoadLevel(0);
		Host.Step();
		Application.LoadLevel(0);
		Host.Step();
		Assert.Equal(1, Count("[ads] banner B (320x50, TopLeft) loaded"));
		Assert.Equal(1, Count("[ads] banner B (320x50, TopLeft) hidden"));
		Assert.Equal(1, Count("[ads] Unity Ads U initialized"));
		Assert.Equal(1, Count("[ads] Heyzap H started"));
		Assert.Equal(1, Count("[ads] native ad L (280x250, Center) hidden"));
	}

	[Fact]
	public void BannerGoesTopUnlessAtLeftAndAnUnknownNativeSizeShowsNothing()
	{
		AdsManager.Instance.initAdmobBanner("B");
		AdsManager.Instance.initSmallNativeAd("S", 1, 1, AdPosition.Bottom);
		log.Clear();
		AdsManager.Instance.showBanner();
		AdsManager.Instance.showNativeAds("huge");
		Assert.Equal(new[] { "[ads] banner B (320x50, Top) shown" }, log);
	}
}
