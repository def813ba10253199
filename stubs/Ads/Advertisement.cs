// Stand-in for the Unity Ads SDK: no ad network, it prints that an ad is shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		private static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool isReady()
		{
			return initialized;
		}

		public static void Show()
		{
			Console.WriteLine("Unity ad shown");
		}
	}
}
