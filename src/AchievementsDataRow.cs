namespace Google2u {
	/// <summary>
	/// One row of the achievements sheet.
	/// </summary>
	public class AchievementsDataRow {
		public string _AchievementType;
		public string _Value;
		public string _GameCenterID;
		public string _GoogleID;
		public int _Points;
		public bool _Hidden;
		public string _Name;
		public string _PreDescription;
		public string _PostDescription;
	}
}
