/// <summary>
/// What an achievement counts.
/// </summary>
public enum AchievementType {
	Money,
	IncomeMakers,
	PuzzleCards,
	Ads
}
