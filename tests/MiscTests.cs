/*
 * Checks smaller pieces: an Achievement built from a sheet row, DogHouseUI reacting to clicks by
 * animator state, SingleBonusObject's instance made on first read and replaced after destroy, and
 * Tuple equality. Sounds and events are read back from the log that GameTest captures.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class MiscTests : GameTest {
	[Fact]
	public void AnAchievementCarriesItsRow() {
		var row = new Google2u.AchievementsDataRow { _AchievementType = "PuzzleCards", _Value = "1e500", _GameCenterID = "gc.cards", _GoogleID = "gp.cards", _Points = 10, _Hidden = true, _Name = "Cards", _PreDescription = "Gain", _PostDescription = "cards" };

		var achievement = new Achievement("cards", row);

		// "1e500" is beyond double's range, yet Parse splits it into mantissa 1 and exponent 500:
		// floor(log10 1) is 0, so nothing shifts. XP comes from _Points, and PlatformId equals the
		// GoogleID.
		Assert.Equal(new object[] { "cards", AchievementType.PuzzleCards, 1.0, 500L, "gc.cards", "gp.cards", 10, true, "Cards", "Gain", "cards" },
			new object[] { achievement.Id, achievement.Type, achievement.Value.Mantissa, achievement.Value.Exponent, achievement.GameCenterID, achievement.GoogleID, achievement.XP, achievement.Hidden, achievement.Name, achievement.PreDescription, achievement.PostDescription });
		Assert.Equal("gp.cards", achievement.PlatformId);
		row._AchievementType = "Nothing";
		// A type name that AchievementType lacks must throw.
		Assert.Throws<System.ArgumentException>(() => new Achievement("nothing", row));
	}

	[Fact]
	public void TheDogHouseTakesClicksOnlyWhileIdle() {
		var dogHouse = new GameObject("DogHouse").AddComponent<DogHouseUI>();
		var animator = dogHouse.gameObject.AddComponent<Animator>();
		// The private animator field is filled by reflection with the Animator that was added
		// after DogHouseUI.
		typeof(DogHouseUI).GetField("animator", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dogHouse, animator);

		// While in Bark the click does nothing. In Idle it sets the action trigger, which this
		// Animator takes as its state, and plays DoghouseClick.
		animator.Play("Bark");
		dogHouse.Click();
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Bark"));
		Assert.DoesNotContain("DoghouseClick", Log.ToString());

		animator.Play("Idle");
		dogHouse.Click();
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("action"));
		Assert.Contains("Sound: DoghouseClick", Log.ToString());

		dogHouse.ChickenSound();
		Assert.Contains("Sound: Chicken", Log.ToString());
	}

	[Fact]
	public void TheBonusObjectIsMadeOnFirstReadAndClearedOnDestroy() {
		var bonus = SingleBonusObject.Instance;
		Assert.Same(bonus, SingleBonusObject.Instance);

		// Destroy calls OnDestroy at once, so the next read must make a new instance.
		Object.Destroy(bonus.gameObject);

		Assert.NotSame(bonus, SingleBonusObject.Instance);
	}

	[Fact]
	public void TuplesCompareByTheirMembersNullIncluded() {
		// This Tuple has == and a ToString of the form <a, b>; a null member must compare and hash
		// the same.
		var empty = new Tuple<string, int>(null, 1);
		var named = new Tuple<string, int>("corn", 1);

		Assert.True(empty == new Tuple<string, int>(null, 1));
		Assert.Equal(empty.GetHashCode(), new Tuple<string, int>(null, 1).GetHashCode());
		Assert.True(empty != named);
		Assert.False(named == new Tuple<string, int>("corn", 2));
		Assert.Equal("<corn, 1>", named.ToString());
	}
}
