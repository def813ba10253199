/// <summary>
/// The running totals that achievements track.
/// </summary>
public enum EAchievementTypes
{
	Total_Coins_Collected,
	Total_Coins_Spent,
	Total_Coins_Bought,
	Total_Eggs_Collected,
	Total_Eggs_Bought,
	Total_Powers_Collected
}
