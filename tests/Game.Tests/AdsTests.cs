/*
 * Drives the splash scene's adInitialize component and AdsManager directly, and compares the log
 * lines the ad calls write with exact expected sequences. LoadSplash registers the scene list,
 * loads scene 0 and steps one frame, so adInitialize's startup has run before any assertion.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// adInitialize's calls through AdsManager to the ad networks' stand-ins.
public class AdsTests : EngineTest
{
	// The splash scene holds adInitialize.
	static void LoadSplash()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Host.Step();
	}

	[Fact]
	public void EachPublicCallShowsOrHidesTheAdItNames()
	{
		// timeScale is zeroed first so that the assertion after LoadSplash proves that loading the
		// splash sets it back to 1.
		Time.timeScale = 0;
		LoadSplash();
		Assert.Equal(1, Time.timeScale);
		adInitialize ads = ((adInitialize)Object.FindObjectOfType(typeof(adInitialize)));
		// Clearing here drops the startup lines, so the expected list holds only what the calls
		// below write, in call order.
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
			"[ads] banner banner-unit (320x50, TopLeft) shown",
			"[ads] banner banner-unit (320x50, TopLeft) hidden",
			"[ads] native ad small-native-unit (280x80, Bottom) shown",
			"[ads] native ad medium-native-unit (280x132, Bottom) shown",
			"[ads] native ad large-native-unit (280x250, Center) shown",
			"[ads] native ad small-native-unit (280x80, Bottom) hidden",
			"[ads] native ad medium-native-unit (280x132, Bottom) hidden",
			"[ads] native ad large-native-unit (280x250, Center) hidden",
			"hide large native ad",
			"[ads] interstitial interstitial-unit shown",
			"[ads] interstitial interstitial-unit loaded",
			"[ads] interstitial interstitial-unit closed",
			"[ads] interstitial interstitial-unit loaded",
			"[ads] rewarded video rewarded-video-unit loaded",
			"[ads] rewarded video rewarded-video-unit shown",
			"[ads] Unity Ads unity-game-id video shown",
			"[ads] Heyzap interstitial shown",
			"[ads] mediation test suite shown",
		}, log);
	}

	[Fact]
	public void AdsAreSetUpOnceARunAndTheBannerStaysHidden()
	{
		LoadSplash();
		// Scene 0 is loaded a second time so that adInitialize runs again; each count of 1 below
		// asserts that its set-up line is not repeated within one run.
		Application.LoadLevel(0);
		Host.Step();
		Assert.Equal(1, Count("[ads] banner banner-unit (320x50, TopLeft) loaded"));
		Assert.Equal(1, Count("[ads] banner banner-unit (320x50, TopLeft) hidden"));
		Assert.Equal(1, Count("[ads] Unity Ads unity-game-id initialized"));
		Assert.Equal(1, Count("[ads] Heyzap heyzap-publisher-id started"));
		Assert.Equal(1, Count("[ads] native ad large-native-unit (280x250, Center) hidden"));
	}

	[Fact]
	public void BannerGoesTopUnlessAtLeftAndAnUnknownNativeSizeShowsNothing()
	{
		// No splash scene is loaded here. The banner set up with unit B shows at Top, where the
		// splash's banner shows at TopLeft, and the single expected line also proves that
		// showNativeAds with the unknown size name "huge" writes nothing.
		AdsManager.Instance.initAdmobBanner("B");
		AdsManager.Instance.initSmallNativeAd("S", 1, 1, AdPosition.Bottom);
		log.Clear();
		AdsManager.Instance.showBanner();
		AdsManager.Instance.showNativeAds("huge");
		Assert.Equal(new[] { "[ads] banner B (320x50, Top) shown" }, log);
	}
}
