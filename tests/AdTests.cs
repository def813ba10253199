/// <summary>Ads, on the stand-ins of the two ad services.</summary>
public class AdTests : SceneTest
{
	[Fact]
	public void BannersShowTheUnityAdOrTheInterstitialUnlessAdsAreOff()
	{
		HopScene.Managers();
		AdManager ads = AdManager.instance;
		string printed = Printed(() =>
		{
			ads.ShowBanner();
			// With Unity ads off, a banner falls back to the AdMob interstitial, as the second
			// printed line shows.
			ads.EnableUnityAds = false;
			ads.ShowBanner();
			ads.EnableUnityAds = true;
			for (int i = 0; i < 1000; i++)
			{
				ads.ShowRandomBanner();
			}
			GameManager.SetDisableAds(true);
			ads.ShowBanner();
			ads.ShowRandomBanner();
		});
		string[] shown = printed.Split('\n', StringSplitOptions.RemoveEmptyEntries);
		Assert.StartsWith("Unity ad shown", shown[0]);
		Assert.StartsWith("AdMob interstitial shown", shown[1]);
		// After the first two lines, between 130 and 250 of the 1000 random banners must print,
		// and nothing more once ads are disabled.
		Assert.InRange(shown.Length - 2, 130, 250);
	}
}
