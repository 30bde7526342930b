// Stand-in for the ad mediation test suite (namespace TestSuite): it logs that it opens.
using UnityEngine;

namespace TestSuite
{
	public static class MediationTestSuite
	{
		public static void Show() { Debug.Log("[ads] mediation test suite shown"); }
	}
}
