using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads the asset bundles from the streaming assets.
/// </summary>
public class QualityManager {
	public static readonly QualityManager Instance = new QualityManager();

	public static AssetBundle CardBundle;

	private AssetBundle mainBundle;

	public IEnumerator LoadBundle() {
		mainBundle = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, "main"));
		yield return null;
	}

	public IEnumerator LoadCards() {
		CardBundle = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, "cards"));
		yield return null;
	}

	// The clouds are art: the callback runs once they would cover the screen.
	public void ShowClouds(Action onCovered) {
		onCovered();
	}
}
