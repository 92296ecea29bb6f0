using UnityEngine;

public class GameManager : MonoBehaviour {
	public static GameManager Instance { get; private set; }

	// The screen's sleep timeout from before the game kept it awake.
	public static int InitialSleepTimeout;

	void Awake() {
		Instance = this;
	}

	public void ClearFarmers() {
		PlayerData.Instance.Farmers = 0;
	}
}
