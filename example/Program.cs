// The engine's part of the start: it creates the loading scene's GameObject with StartScript, whose
// Start runs at once, then prints the scene that was loaded.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Example {
	public static void Main() {
		new GameObject("StartScript").AddComponent<StartScript>();
		Console.WriteLine(SceneManager.GetActiveScene().name);
	}
}
