using UnityEngine;

/// <summary>
/// The sound effects; one AudioSource plays the clip named after each.
/// </summary>
public static class SFX {
	private static AudioSource source;

	public static void DoghouseClick() {
		Play("DoghouseClick");
	}

	public static void Chicken() {
		Play("Chicken");
	}

	public static void Popup() {
		Play("Popup");
	}

	private static void Play(string clip) {
		if (source == null) {
			var go = new GameObject("SFX");
			Object.DontDestroyOnLoad(go);
			source = go.AddComponent<AudioSource>();
		}

		source.PlayOneShot(Resources.Load<AudioClip>(clip));
	}
}
