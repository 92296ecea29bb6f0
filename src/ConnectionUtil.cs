/*
 * Reports whether any network is reachable, and whether that holds while AdManager's ads are also
 * initialized.
 */
using UnityEngine;

public static class ConnectionUtil {
	public static bool ConnectedToInternet {
		get {
			return Application.internetReachability != NetworkReachability.NotReachable;
		}
	}

	public static bool ConnectedAndReady {
		get {
			return ConnectedToInternet && AdManager.AdsInitialized;
		}
	}
}
