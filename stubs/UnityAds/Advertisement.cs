// Stand-in for Unity Ads (UnityEngine.Advertisements): no network; it logs what it is asked to do.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;

		public static void Initialize(string id) { gameId = id; Debug.Log("[ads] Unity Ads " + id + " initialized"); }
		public static bool IsReady() { return gameId != null; }
		public static void Show() { Debug.Log("[ads] Unity Ads " + gameId + " video shown"); }
	}
}
