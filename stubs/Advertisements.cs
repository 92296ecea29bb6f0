// Stand-in for the Unity Ads service (UnityEngine.Advertisements), which is not reachable here. It has
// no ads: the placement is NoFill until a test sets State, and Show answers the Result that a test set.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}

	public enum PlacementState {
		Ready,
		NotAvailable,
		Disabled,
		Waiting,
		NoFill
	}

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static PlacementState State = PlacementState.NoFill;
		public static ShowResult Result = ShowResult.Failed;

		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode) {
			isInitialized = true;
		}

		public static bool IsReady(string placementId) {
			return State == PlacementState.Ready;
		}

		public static PlacementState GetPlacementState() {
			return State;
		}

		public static void Show(string placementId, ShowOptions showOptions) {
			showOptions.resultCallback(Result);
		}
	}
}
