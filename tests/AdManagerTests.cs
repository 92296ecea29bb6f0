/*
 * Drives AdManager.ShowAd through the Advertisement class. Each test sets reachability, placement
 * state and the Result to be answered, then checks the callbacks, the active popup, PlayerData and
 * the log. Because AddComponent runs Awake at once, PopupManager.Instance, GameManager.Instance
 * and AdManager.Instance already point at these objects when the constructor ends.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The main scene's managers: AdManager with GameManager beside it, and PopupManager over its popups.
public class AdManagerTests : GameTest {
	private readonly Transform popups = new GameObject("Popups").transform;
	private readonly AdManager ads;
	private string calls = "";

	public AdManagerTests() {
		// One inactive child per PopupType, named so that PopupManager finds it with
		// type.ToString().
		foreach (PopupType type in Enum.GetValues(typeof(PopupType))) {
			var popup = new GameObject(type.ToString());
			popup.SetActive(false);
			popup.transform.SetParent(popups);
		}
		popups.gameObject.AddComponent<PopupManager>();
		var managers = new GameObject("Managers");
		managers.AddComponent<GameManager>();
		ads = managers.AddComponent<AdManager>();
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Advertisement.State = PlacementState.Ready;
		// These statics and PlayerData.Instance persist between tests, so each test starts ready,
		// on a local network, in pay-day mode, with three farmers.
		AdManager.CachedAdShown = false;
		AdManager.ForPayDay = true;
		PlayerData.Instance.PayDayCounter = 0;
		PlayerData.Instance.Farmers = 3;
	}

	private void ShowAd() {
		// Each callback appends one word, so calls records which callbacks fired and in what
		// order.
		ads.ShowAd(() => calls += "show ", () => calls += "success ", () => calls += "fail ");
	}

	private bool Shown(PopupType type) {
		return popups.Find(type.ToString()).gameObject.activeSelf;
	}

	[Fact]
	public void AFinishedPayDayAdSetsTheCounterToAWeekAndShowsThePostPopup() {
		Advertisement.Result = ShowResult.Finished;

		ShowAd();

		Assert.Equal("show success ", calls);
		// 604800 is a week in seconds: 7 × 24 × 3600.
		Assert.Equal(604800, PlayerData.Instance.PayDayCounter);
		Assert.Equal(3, PlayerData.Instance.Farmers);
		Assert.True(Shown(PopupType.PayDayPostPopup));
		// The ad events are logged with placement None.
		Assert.Contains("Ad started: None", Log.ToString());
		Assert.Contains("Ad finished: None", Log.ToString());
		Assert.Contains("Sound: Popup", Log.ToString());
		Assert.False(AdManager.ForPayDay);
		Assert.False(AdManager.AdIsProcessed);
	}

	[Theory]
	[InlineData(ShowResult.Skipped, PopupType.SkippedAds)]
	[InlineData(ShowResult.Failed, PopupType.FailedAds)]
	public void AnAdNotWatchedToTheEndClearsTheFarmers(ShowResult result, PopupType popup) {
		Advertisement.Result = result;

		ShowAd();

		Assert.Equal("show fail ", calls);
		Assert.True(Shown(popup));
		Assert.Equal(0, PlayerData.Instance.Farmers);
		Assert.Equal(0, PlayerData.Instance.PayDayCounter);
		Assert.False(AdManager.ForPayDay);
		Assert.False(AdManager.AdIsProcessed);
	}

	[Theory]
	[InlineData(NetworkReachability.NotReachable, PlacementState.NoFill, PopupType.NotConnected)]
	[InlineData(NetworkReachability.ReachableViaCarrierDataNetwork, PlacementState.NoFill, PopupType.NoAds)]
	public void AnAdThatIsNotReadyFailsWithAPopup(NetworkReachability network, PlacementState state, PopupType popup) {
		// Unreachable gives NotConnected; reachable but NoFill gives NoAds.
		Application.internetReachability = network;
		Advertisement.State = state;

		ShowAd();

		Assert.Equal("fail ", calls);
		Assert.True(Shown(popup));
		Assert.Equal(0, PlayerData.Instance.Farmers);
		Assert.False(AdManager.ForPayDay);
	}

	[Fact]
	public void OfflineOnlyOneCachedAdIsShown() {
		// Offline, the first ShowAd still shows and succeeds; the second only fails and leaves
		// NotConnected shown.
		Application.internetReachability = NetworkReachability.NotReachable;
		Advertisement.Result = ShowResult.Finished;

		ShowAd();
		ShowAd();

		Assert.Equal("show success fail ", calls);
		Assert.True(Shown(PopupType.NotConnected));
	}

	[Fact]
	public void ASecondAdManagerDestroysTheFirst() {
		// The second AdManager's Awake runs at once. The first component is then gone from its
		// object, so the search finds none.
		var second = new GameObject().AddComponent<AdManager>();

		Assert.Same(second, AdManager.Instance);
		Assert.Empty(ads.GetComponentsInChildren<AdManager>());
	}
}
