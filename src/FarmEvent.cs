using UnityEngine;

/// <summary>
/// The analytics events, written to the log.
/// </summary>
public static class FarmEvent {
	public static void LogAdStarted(AdPlacement placement) {
		Debug.Log("Ad started: " + placement);
	}

	public static void LogAdFinished(AdPlacement placement) {
		Debug.Log("Ad finished: " + placement);
	}

	public static void LogAdSkipped(AdPlacement placement) {
		Debug.Log("Ad skipped: " + placement);
	}
}
