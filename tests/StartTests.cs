/*
 * Runs StartScript on a new object; its Start and coroutines finish at once, so the frame rate,
 * sleep timeouts, card bundle and scene can be checked right after.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest {
	[Fact]
	public void StartKeepsTheScreenAwakeLoadsTheBundlesAndTheMainScene() {
		QualityManager.CardBundle = null;
		// Set first so that InitialSleepTimeout records this value before Start switches to
		// NeverSleep.
		Screen.sleepTimeout = SleepTimeout.SystemSetting;

		new GameObject("StartScript").AddComponent<StartScript>();

		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(SleepTimeout.SystemSetting, GameManager.InitialSleepTimeout);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal("cards", QualityManager.CardBundle.name);
		Assert.Equal("MainScene", SceneManager.GetActiveScene().name);
	}
}
