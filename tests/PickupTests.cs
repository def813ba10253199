/*
 * Moves pickups onto the player and checks what they pay and play. A coin adds to both the run's
 * tokens and the bank, double tokens add two, and powers switch on and then off after their time.
 * A golden egg adds one, and a time pickup adds its seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Pickups and powers.</summary>
public class PickupTests : SceneTest
{
	/// <summary>
	/// One-shot clips played on the main camera's audio source, in order.
	/// </summary>
	private static List<AudioClip> Played()
	{
		return Camera.main.audio.oneShots;
	}

	[Fact]
	public void CoinsPayTheRunAndTheBankDoubledUnderDoubleTokens()
	{
		HopScene scene = HopScene.Build();
		Play(1);
		scene.Player.transform.position = scene.Coin.transform.position;
		Play(1);
		Assert.False(scene.Coin.gameObject.activeSelf);
		Assert.Equal((1, 1), (scene.GameController.EggTokens, GameManager.GetCurrentTokens()));
		Assert.Equal("SFX_Coin", Played().Last().name);

		GameManager.SetDoubleTokens(true);
		scene.Coin.gameObject.SetActive(true);
		Play(1);
		// Under double tokens one coin adds 2, so 1 becomes 3 in both the run and the bank.
		Assert.Equal((3, 3), (scene.GameController.EggTokens, GameManager.GetCurrentTokens()));
	}

	[Fact]
	public void AMagnetPullsCoinsAndEachPowerRunsForItsBoosterTime()
	{
		HopScene.Spawn<GameManager>("GameManager", Vector3.zero);
		// A single Total_Powers_Collected goal gives the tracker one target to count collected
		// powers on.
		AchievementTracker tracker = HopScene.Spawn<AchievementTracker>("AchievementTracker", Vector3.zero, x => x.AchievementDetails.Add(new AchievementDetail
		{
			Type = EAchievementTypes.Total_Powers_Collected,
			AchievementLevel = new List<AchievementLevel> { new AchievementLevel { Value = 100 } }
		}));
		HopScene scene = HopScene.Build();
		Vector3 at = scene.Player.transform.position;
		// The jetpack and time stop start 5 units above the player and are moved onto it only
		// after the first frame.
		Powerup[] powers = { scene.Magnet, HopScene.Spawn<Jetpack>("Jetpack", at + new Vector3(0f, 5f, 0f)), HopScene.Spawn<TimeStopPower>("TimeStop", at + new Vector3(0f, 5f, 0f)) };
		Play(1);
		foreach (Powerup power in powers)
		{
			power.transform.position = at;
		}
		Play(2);
		Assert.All(powers, x => Assert.True(x.IsActivated()));
		// Three collected powers count 3 on the tracker's single target.
		Assert.Equal(3, tracker.GetTargetList().Single().CurrentValue);
		Assert.True(scene.GameController.PowerMagnetEnabled);
		float distance = Vector3.Distance(scene.Coin.transform.position, at);
		float timer = scene.GameController.MainTimer;
		Play(10);
		// The coin closes in at 6 units a second, so 10 frames of 0.02 s take 1.2 off its
		// distance.
		Assert.Equal(distance - 10 * 0.02f * 6f, Vector3.Distance(scene.Coin.transform.position, at), 3);
		// While the time stop is active, the main timer does not count down.
		Assert.Equal(timer, scene.GameController.MainTimer);

		Play(240);
		// After 240 more frames, or 4.8 s, every power has run out.
		Assert.All(powers, x => Assert.False(x.IsActivated()));
		Assert.False(scene.GameController.PowerMagnetEnabled);
		Play(1);
		// Once the time stop ends, the main timer counts down again.
		Assert.True(scene.GameController.MainTimer < timer);
	}

	[Fact]
	public void AGoldenEggAddsOneAndATimePickupAddsItsSeconds()
	{
		HopScene scene = HopScene.Build();
		Vector3 at = scene.Player.transform.position;
		HopScene.Spawn<GoldenEggPickup>("GoldenEgg", at);
		GameObject label = HopScene.Create("TimeLabel");
		Text text = label.AddComponent<Text>();
		label.SetActive(true);
		HopScene.Spawn<TimePickup>("TimePickup", at, x => (x.TimeMin, x.TimeMax, x.TextReference) = (3, 3, text));
		// The time pickup writes its amount to the label as soon as it spawns, and with min and
		// max both 3 that amount is 3.
		Assert.Equal("3", text.text);
		Play(1);
		Assert.Equal(1, GameManager.GetCurrentGoldenEggs());
		Assert.Contains(Played(), x => x.name == "SFX_Achievement");
		// The main timer starts at 30, gains the pickup's 3 seconds and loses one 0.02 s frame.
		Assert.Equal(33f - 0.02f, scene.GameController.MainTimer, 3);
	}
}
