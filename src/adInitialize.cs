/*
 * Sets up the ad units once per run through the AdsManager singleton and offers thin public
 * wrappers that other scripts or UI events can call to show or hide each ad type. Awake passes the
 * serialized IDs and native ad sizes to AdsManager behind the static initializeOnce flag, so
 * instances in scenes loaded later skip the setup.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Yodo1.GameSDK;
using Advertisements;
using TestSuite;
using GoogleMobileAds.Api;
using UnityEngine.UI;


public class adInitialize : MonoBehaviour
{
	[SerializeField]
	private string BannerId;
	[SerializeField]
	private string InterstitialId;
	[SerializeField]
	private string unityid;
	[SerializeField]
	private string heyzappid;
	[SerializeField]
	private string admobRewardedVideo;
	public string smallNativeID, mediumNativeID, largeNativeID;
	public AdPosition smallNativePosition, mediumNativePosition, largeNativePosition;
	/// <summary>
	/// Width and height pairs passed to the matching small, medium and large native ad setup calls.
	/// </summary>
	public int smallheight = 80, smallwidth = 280, mediumheight = 132, mediumwidth = 280, largeheight = 250, largewidth = 280;
	public static bool initializeOnce=true;
	void Awake()
	{
		// Runs on every Awake, including those that skip setup, so time is unfrozen whenever this
		// object loads.
		Time.timeScale = 1;
		// Static, so the flag keeps its value across scene loads for the whole run.
		if (initializeOnce == true)
		{
			//make it false so that it does not run again
			initializeOnce = false;

			AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);
			AdsManager.Instance.InitUnityadd(unityid);
			AdsManager.Instance.InitHeyzap (heyzappid);
			AdsManager.Instance.initSmallNativeAd (smallNativeID, smallwidth, smallheight, smallNativePosition);
			AdsManager.Instance.initMediumNativeAd (mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
			AdsManager.Instance.initLargeNativeAd (largeNativeID, largewidth, largeheight, largeNativePosition);
        }
	}
	public void hideInterstitial ()
	{
		AdsManager.Instance.HideAdmobInterstitial();
	}

//Request for the Video
public void requestAdmobRewarded ()
	{
		// Requesting and showing are separate steps; showAdmobRewarded plays the video this
		// request loads.
		AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
	}
//show Video
	public void showAdmobRewarded()
	{
		AdsManager.Instance.ShowRewardBasedVideo();
	}

	public void showSmallNativeAd(){
		// Native ads are shown by a size key string, while hiding uses a separate method for each
		// size.
		AdsManager.Instance.showNativeAds ("small");
	}

	public void showmediumNativeAd(){
		AdsManager.Instance.showNativeAds ("medium");
	}

	public void showlargeNativeAd(){
		AdsManager.Instance.showNativeAds ("large");
	}

	public void showAdmobBanner()
	{
		AdsManager.Instance.showBanner();
	}
	public void hideSmallNativeAd()
	{
		AdsManager.Instance.hideSmallNativeAd();
	}
	public void hideMediumNativeAd()
	{
		AdsManager.Instance.hideMediumNativeAd();
	}
	public void hideLargeNativeAd()
	{
		AdsManager.Instance.hideLargeNativeAd();
		print("hide large native ad");
	}
	public void hideAdmobBanner()
	{
		AdsManager.Instance.hideBanner();
	}

	public void showAdmobInterstitial()
	{
		AdsManager.Instance.ShowInterstitail();
	}
	public void showUnityAD ()
	{
		AdsManager.Instance.ShowUnityADS();
	}
	public void showHeyzap()
	{
		AdsManager.Instance.heyzapShow();
	}
	public void showTestSuite()
	{
		AdsManager.Instance.showTestSuite();
	}
}
