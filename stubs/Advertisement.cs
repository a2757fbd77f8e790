// Stand-in for the Unity Ads service: no ads here; a shown ad is reported and counts as watched.
namespace UnityEngine.Advertisements {

	public static class Advertisement {
		static bool initialized;
		public static void Initialize (string gameId, bool testMode) { initialized = true; }
		public static bool IsReady (string placementId) { return initialized; }
		public static void Show (string placementId) { Engine.Say ("Ad shown: " + placementId); }
	}
}
