/*
 * Holds one achievement's definition, copied from a spreadsheet data row in the constructor. Every
 * property has a private setter assigned only there, so the values are fixed after construction.
 */
using Big;

public class Achievement {
	public string Id { get; private set; }

	public AchievementType Type { get; private set; }

	public BigDouble Value { get; private set; }

	public string GameCenterID { get; private set; }

	public string GoogleID { get; private set; }

	public int XP { get; private set; }

	public bool Hidden { get; private set; }

	public string Name { get; private set; }

	public string PreDescription { get; private set; }

	public string PostDescription { get; private set; }

	public Achievement(string id, Google2u.AchievementsDataRow row) {
		Id = id;
		// Enum.Parse is case-sensitive here and throws ArgumentException if the row's type string
		// names no AchievementType member.
		Type = (AchievementType)System.Enum.Parse(typeof(AchievementType), row._AchievementType);
		Value = BigDouble.Parse(row._Value);
		GameCenterID = row._GameCenterID;
		GoogleID = row._GoogleID;
		XP = row._Points;
		Hidden = row._Hidden;
		Name = row._Name;
		PreDescription = row._PreDescription;
		PostDescription = row._PostDescription;
	}

	/// <summary>
	/// Returns GoogleID on every build, so GameCenterID is never read through this property.
	/// </summary>
	public string PlatformId {
		get { 
			return GoogleID;
		}
	}
}
