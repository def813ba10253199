/*
 * Checks that collecting tokens drives the coin achievement through its levels, paying golden eggs
 * and showing its title on the achievement display. It also checks that progress, and a reset of
 * it, come back in a new scene. Tracker builds a coin achievement with two levels, listed highest
 * first, and a one-level egg achievement. The test respawns GameManager and the tracker after each
 * Engine.Reset.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Achievements.</summary>
public class AchievementTests : SceneTest
{
	private static AchievementTracker Tracker()
	{
		return HopScene.Spawn<AchievementTracker>("AchievementTracker", Vector3.zero, x => x.AchievementDetails.AddRange(new[]
		{
			new AchievementDetail { Type = EAchievementTypes.Total_Coins_Collected, Title = "Collector", AchievementLevel = new List<AchievementLevel>
			{
				new AchievementLevel { Value = 5, Reward = 7 }, new AchievementLevel { Value = 2, Reward = 4 }
			} },
			new AchievementDetail { Type = EAchievementTypes.Total_Eggs_Collected, Title = "Egg Hunter", AchievementLevel = new List<AchievementLevel>
			{
				new AchievementLevel { Value = 1, Reward = 1 }
			} }
		}));
	}

	[Fact]
	public void ATargetReachedPaysShowsItsTitleAndMovesOnUntilCompleted()
	{
		HopScene.Spawn<GameManager>("GameManager", Vector3.zero);
		GameObject display = HopScene.Create("AchievementDisplay");
		Text title = display.AddComponent<Text>();
		title.enabled = false;
		display.AddComponent<AchievementDisplay>();
		display.SetActive(true);
		AchievementTracker tracker = Tracker();

		GameManager.AddTokens(3);
		AchievementTarget coins = tracker.GetTargetList().First(x => x.Type == EAchievementTypes.Total_Coins_Collected);
		AchievementTarget eggs = tracker.GetTargetList().First(x => x.Type == EAchievementTypes.Total_Eggs_Collected);
		// Three coins pass the level worth 2 even though it is listed second: it pays 4 golden
		// eggs and moves the target on to 5 with reward 7.
		Assert.Equal(4, GameManager.GetCurrentGoldenEggs());
		Assert.Equal(0, eggs.CurrentValue);
		Assert.Equal(("Collector", true), (title.text, title.enabled));
		Assert.Equal((5, 7, false), (coins.TargetValue, coins.Reward, coins.Completed));

		GameManager.AddTokens(2);
		// 3 + 2 = 5 reaches the last level, so 4 + 7 = 11 eggs, and with no level left the target
		// stays completed.
		Assert.Equal(11, GameManager.GetCurrentGoldenEggs());
		Assert.True(coins.Completed);

		Engine.Reset();
		HopScene.Spawn<GameManager>("GameManager", Vector3.zero);
		tracker = Tracker();
		// The progress of 5 and the completed flag come back in the fresh scene.
		Assert.Equal((5L, true), tracker.GetTargetList().Where(x => x.Type == EAchievementTypes.Total_Coins_Collected).Select(x => (x.CurrentValue, x.Completed)).Single());

		tracker.Reset();
		coins = tracker.GetTargetList().First(x => x.Type == EAchievementTypes.Total_Coins_Collected);
		// Reset clears the progress and goes back to the lowest level, 2.
		Assert.Equal((0L, 2, false), (coins.CurrentValue, coins.TargetValue, coins.Completed));
		GameManager.AddTokens(1);
		tracker.Save();
		Engine.Reset();
		// One coin and no eggs were saved after the reset, so the sum is 1.
		Assert.Equal(1L, Tracker().GetTargetList().Sum(x => x.CurrentValue));
	}
}
