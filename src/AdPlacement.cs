/// <summary>
/// Where an ad is shown; the ad event logs take it.
/// </summary>
public enum AdPlacement {
	None,
	PayDay
}
