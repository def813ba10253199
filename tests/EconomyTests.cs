/// <summary>The economy and player settings through GameManager's static calls.</summary>
public class EconomyTests : SceneTest
{
	[Fact]
	public void TokensAndExperienceFollowTheFlagsAndALevelUpIsSavedAtOnce()
	{
		HopScene.Managers();
		AchievementTarget coins = AchievementTracker.Instance.GetTargetList().Single();

		GameManager.SetDoubleTokens(true);
		GameManager.AddTokens(3);
		// Double tokens turns 3 into 6, both in the wallet and in the coin achievement.
		Assert.Equal(6, GameManager.GetCurrentTokens());
		Assert.Equal(6, coins.CurrentValue);
		Assert.False(GameManager.TakeTokens(7));
		Assert.True(GameManager.TakeTokens(6));
		Assert.Equal(0, GameManager.GetCurrentTokens());

		GameManager.SetDoubleXP(true);
		GameManager.AddExperience(10);
		GameManager.Instance.AddXP(5);
		// With double XP, 10 and 5 count as 20 and 10, which makes 25.
		Assert.Equal(25, GameManager.GetExperience());

		GameManager.LevelUP();
		// A level-up is written to PlayerData at once, with no separate save call.
		Assert.Equal(1, SaveDataManager.Load<PlayerData>().CurrentLevel);
		GameManager.Instance.CalculateXPForNextLevel();
		Assert.Equal(300, GameManager.Instance.NextLevelXP);
	}
}
