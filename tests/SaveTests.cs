/*
 * Exercises FarmSerializer, which writes and reads named JSON files under
 * Application.persistentDataPath, a fresh folder per test. It covers round trips of PlayerData and
 * a friend list, null for missing or unparseable files, keeping the old file when writing throws,
 * and a friend's picture saved as a PNG under the friend's id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest {
	[Fact]
	public void PlayerAndFriendsRoundTrip() {
		PlayerData.Instance.GainedPuzzleCards.Add(new ShoeBoxCard("Cow", 2, AdditionalBonusLevel.Platinum, 4));
		PlayerData.Instance.PayDayCounter = 100;
		PlayerData.Instance.Farmers = 7;

		FarmSerializer.Serialize(PlayerData.Instance, "player.json");
		FarmSerializer.Serialize(new List<FacebookFriend> { new FacebookFriend { Name = "Ann", FacebookID = "42" } }, "friends.json");
		var player = FarmSerializer.Deserialize<PlayerData>("player.json");
		var friends = FarmSerializer.Deserialize<List<FacebookFriend>>("friends.json");

		Assert.Equal("Cow | Pos: 2 | Platinum | 4", Assert.Single(player.GainedPuzzleCards).GetDebugString());
		Assert.Equal(100, player.PayDayCounter);
		Assert.Equal(7, player.Farmers);
		Assert.Equal("Ann", friends[0].Name);
		Assert.Equal("42", friends[0].FacebookID);
		// The friend file holds only Name and FacebookID, in that order, with no whitespace.
		Assert.Equal("[{\"Name\":\"Ann\",\"FacebookID\":\"42\"}]", File.ReadAllText(Path.Combine(Application.persistentDataPath, "friends.json")));
	}

	[Fact]
	public void AMissingOrBrokenFileGivesNull() {
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "broken.json"), "not json");

		Assert.Null(FarmSerializer.Deserialize<PlayerData>("missing.json"));
		Assert.Null(FarmSerializer.Deserialize<PlayerData>("broken.json"));
	}

	[Fact]
	public void AFailedSaveKeepsThePreviousFile() {
		var path = Path.Combine(Application.persistentDataPath, "player.json");
		FarmSerializer.Serialize(PlayerData.Instance, "player.json");
		var saved = File.ReadAllText(path);
		var looped = new List<object>();
		// A list that contains itself cannot be written as JSON, so Serialize throws, and the file
		// saved before must stay as it was.
		looped.Add(looped);

		Assert.ThrowsAny<Exception>(() => FarmSerializer.Serialize(looped, "player.json"));
		Assert.Equal(saved, File.ReadAllText(path));
	}

	[Fact]
	public void AFriendsPictureIsKeptUnderTheFriendsId() {
		// A blank 4 × 3 texture: saving must write 42.png, and loading must read it back at the
		// same size.
		var friend = new FacebookFriend("42", "Ann", new Texture2D(4, 3));
		FarmSerializer.Serialize(new List<FacebookFriend> { friend }, "friends.json");

		var loaded = FarmSerializer.Deserialize<List<FacebookFriend>>("friends.json")[0];

		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "42.png")));
		Assert.True(loaded.HasTextureData);
		Assert.Equal(4, loaded.Texture.width);
		Assert.Equal(3, loaded.Texture.height);
	}
}
