/*
 * The player's saved state, one shared instance made on first read; with DataContract, only the
 * DataMember fields are serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

[DataContract]
public class PlayerData {
	private static PlayerData instance;

	public static PlayerData Instance {
		get {
			if (instance == null) instance = new PlayerData();
			return instance;
		}
	}

	[DataMember]
	public List<ShoeBoxCard> GainedPuzzleCards = new List<ShoeBoxCard>();

	[DataMember]
	public int PayDayCounter;

	// The hired farmers.
	[DataMember]
	public int Farmers;
}
