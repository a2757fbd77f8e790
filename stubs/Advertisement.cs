// Stand-in for the Unity Ads service: no ads here; a shown ad is reported and ends as Result says (watched to its end).
namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public System.Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static bool initialized;
		public static ShowResult Result = ShowResult.Finished;
		public static void Initialize (string gameId, bool testMode) { initialized = true; }
		public static bool IsReady (string placementId) { return initialized; }
		public static void Show (string placementId, ShowOptions options) {
			Engine.Say ("Ad shown: " + placementId);
			// The result is reported at once here; Unity Ads reports after the ad closes.
			options.resultCallback (Result);
		}
	}
}
