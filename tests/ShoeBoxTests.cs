/*
 * Tests ShoeBoxCard.Generate's choice of income maker, level and position against the cards in
 * PlayerData, each level's bonus and grid width, and ShoeBoxManager colouring a CardController's
 * pieces. Gain fills every maker's grid up to a count, to set up a full grid before Generate is
 * called.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShoeBoxTests : GameTest {
	/// <summary>
	/// Adds positions 0 to count − 1 at one level for each of the five makers, 5 × count cards in
	/// all.
	/// </summary>
	private static void Gain(AdditionalBonusLevel level, int count, long platinumLevel) {
		foreach (var maker in DbManager.IncomeMakers) {
			for (int position = 0; position < count; position++) {
				PlayerData.Instance.GainedPuzzleCards.Add(new ShoeBoxCard(maker, position, level, platinumLevel));
			}
		}
	}

	[Fact]
	public void AMakersFirstCardIsUnlocked() {
		var card = ShoeBoxCard.Generate();

		Assert.Contains(card.IncomeMakerType, DbManager.IncomeMakers);
		Assert.Equal(AdditionalBonusLevel.Unlocked, card.Level);
		// With no cards gained, a card is Unlocked, and an Unlocked grid is 2 wide, so its 4
		// positions are 0 to 3.
		Assert.InRange(card.Position, 0, 3);
		Assert.Equal(card.IncomeMakerType + " | Pos: " + card.Position + " | Unlocked | 0", card.GetDebugString());
	}

	/// <summary>
	/// Each count is the level's width squared: 2, 2, 3, 3 and 4 give 4, 4, 9, 9 and 16. A full
	/// Platinum grid stays Platinum and raises PlatinumLevel from 2 to 3.
	/// </summary>
	[Theory]
	[InlineData(AdditionalBonusLevel.Unlocked, 4, 0, AdditionalBonusLevel.Bronze, 0)]
	[InlineData(AdditionalBonusLevel.Bronze, 4, 0, AdditionalBonusLevel.Silver, 0)]
	[InlineData(AdditionalBonusLevel.Silver, 9, 0, AdditionalBonusLevel.Gold, 0)]
	[InlineData(AdditionalBonusLevel.Gold, 9, 0, AdditionalBonusLevel.Platinum, 0)]
	[InlineData(AdditionalBonusLevel.Platinum, 16, 2, AdditionalBonusLevel.Platinum, 3)]
	public void AFullGridGivesTheNextLevel(AdditionalBonusLevel level, int count, long platinumLevel, AdditionalBonusLevel next, long nextPlatinumLevel) {
		Gain(level, count, platinumLevel);

		var card = ShoeBoxCard.Generate();

		Assert.Equal(next, card.Level);
		Assert.Equal(nextPlatinumLevel, card.PlatinumLevel);
		Assert.InRange(card.Position, 0, card.PuzzlePositionCount - 1);
	}

	[Fact]
	public void AllNewKeepsToFreePositions() {
		Gain(AdditionalBonusLevel.Unlocked, 3, 0);

		// Positions 0 to 2 are taken for every maker, so the only free Unlocked position in the
		// 4-position grid is 3.
		var card = ShoeBoxCard.Generate(true);

		Assert.Equal(AdditionalBonusLevel.Unlocked, card.Level);
		Assert.Equal(3, card.Position);
	}

	[Fact]
	public void BonusAndWidthFollowTheLevel() {
		var levels = new[] { AdditionalBonusLevel.None, AdditionalBonusLevel.Locked, AdditionalBonusLevel.Unlocked, AdditionalBonusLevel.Bronze, AdditionalBonusLevel.Silver, AdditionalBonusLevel.Gold, AdditionalBonusLevel.Platinum };
		var cards = levels.Select(level => new ShoeBoxCard("Corn", 0, level, 3)).ToList();

		// None, Locked and Unlocked give no bonus; Bronze, Silver and Gold give 100, 300 and 600,
		// and Platinum at PlatinumLevel 3 gives 1300.
		Assert.Equal(new float[] { 0, 0, 0, 100, 300, 600, 1300 }, cards.Select(c => c.PercentBonus));
		Assert.Equal(new[] { 2, 2, 2, 2, 3, 3, 4 }, cards.Select(c => c.PuzzleWidth));
	}

	[Fact]
	public void TheCardsAreColouredOnceTheCardBundleIsLoaded() {
		var box = new GameObject("ShoeBox");
		var card = new GameObject("Corn").AddComponent<CardController>();
		card.IncomeMakerType = "Corn";
		card.transform.SetParent(box.transform);
		var pieces = Enumerable.Range(0, 4).Select(i => new GameObject("Piece").AddComponent<SpriteRenderer>()).ToArray();
		foreach (var piece in pieces) piece.transform.SetParent(card.transform);
		var manager = box.AddComponent<ShoeBoxManager>();
		// The chained assignment sets the manager's colour and keeps a copy to compare against.
		var locked = manager.LockedColor = new Color { r = 0.5f };
		var bronze = manager.BronzeColor = new Color { r = 0.8f, g = 0.5f };
		var silver = manager.SilverColor = new Color { r = 0.7f, g = 0.7f, b = 0.7f };
		PlayerData.Instance.GainedPuzzleCards.Add(new ShoeBoxCard("Corn", 0, AdditionalBonusLevel.Unlocked, 0));
		PlayerData.Instance.GainedPuzzleCards.Add(new ShoeBoxCard("Corn", 2, AdditionalBonusLevel.Bronze, 0));
		// With no card bundle, UpdateAllCards must leave the sprites unset.
		QualityManager.CardBundle = null;

		manager.UpdateAllCards();
		Assert.Null(pieces[2].sprite);

		// StartCoroutine runs LoadCards to its end at once; the bundle exists only if
		// StreamingAssets/cards sits beside the test build.
		manager.StartCoroutine(QualityManager.Instance.LoadCards());
		manager.UpdateAllCards();
		Assert.Equal("Corn", pieces[2].sprite.name);
		// Corn holds Unlocked at 0 and Bronze at 2. Bronze is the top level, so only position 2
		// gets bronze, and position 0 falls back to Locked.
		Assert.Equal(new[] { locked, locked, bronze, locked }, pieces.Select(p => p.color));

		PlayerData.Instance.GainedPuzzleCards.Add(new ShoeBoxCard("Corn", 1, AdditionalBonusLevel.Silver, 0));
		manager.UpdateCard("Corn");
		// Silver at 1 is now the top level, so position 2 drops back to Locked.
		Assert.Equal(new[] { locked, silver, locked, locked }, pieces.Select(p => p.color));
	}
}
