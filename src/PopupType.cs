/// <summary>
/// The popups PopupManager can show; each name matches one of its child objects.
/// </summary>
public enum PopupType {
	NotConnected,
	NoAds,
	PayDayPostPopup,
	SkippedAds,
	FailedAds
}
