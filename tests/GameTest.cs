using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's statics are shared: each test gets its own persistentDataPath, an empty player and the log.
public abstract class GameTest {
	protected readonly StringWriter Log = new StringWriter();

	protected GameTest() {
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "FarmTest", Guid.NewGuid().ToString());
		PlayerData.Instance.GainedPuzzleCards.Clear();
		Console.SetOut(Log);
	}
}
