// Stand-ins for the two ad SDKs the scripts call: the Unity Ads SDK (UnityEngine.Advertisements)
// and the Google Mobile Ads wrapper (GoogleMobileAdsDemoScript). There is no ad network here.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		// The outcome of the next rewarded video, set by the host's ad command or by a test. A video
		// is ready only while one is set, and showing it uses it up; showing none fails.
		public static ShowResult? nextResult;

		public static bool IsReady (string placementId) {
			return nextResult != null;
		}
		public static void Show (string placementId, ShowOptions options) {
			var result = nextResult ?? ShowResult.Failed;
			nextResult = null;
			Console.WriteLine ("ad video " + placementId + " " + result);
			options.resultCallback (result);
		}
	}
}

public class GoogleMobileAdsDemoScript {
	public static GoogleMobileAdsDemoScript instance = new GoogleMobileAdsDemoScript ();

	public void RequestSmallBanner () {
		Console.WriteLine ("ad banner requested");
	}
	public void pause () {
		Console.WriteLine ("ad pause");
	}
	public void ShowInterstitial () {
		Console.WriteLine ("ad interstitial shown");
	}
}
