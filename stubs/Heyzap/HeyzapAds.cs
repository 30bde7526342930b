// Stand-in for the Heyzap ad network: no network; it logs what it is asked to do.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void Start(string publisherId) { Debug.Log("[ads] Heyzap " + publisherId + " started"); }
	}

	public static class HZInterstitialAd
	{
		public static void Show() { Debug.Log("[ads] Heyzap interstitial shown"); }
	}
}
