/// <summary>
/// A puzzle card's level, ordered so that Max gives the highest one gained.
/// </summary>
public enum AdditionalBonusLevel {
	None,
	Locked,
	Unlocked,
	Bronze,
	Silver,
	Gold,
	Platinum
}
