using UnityEngine;

/// <summary>
/// The popups are this object's children, named after their PopupType.
/// </summary>
public class PopupManager : MonoBehaviour {
	public static PopupManager Instance { get; private set; }

	void Awake() {
		Instance = this;
	}

	// args are for the popup views, which are scene content.
	public void ShowPopup(PopupType type, bool closeOthers, bool playSound, object[] args) {
		if (closeOthers) {
			foreach (Transform popup in transform) popup.gameObject.SetActive(false);
		}

		transform.Find(type.ToString()).gameObject.SetActive(true);

		if (playSound) SFX.Popup();
	}
}
