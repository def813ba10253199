// Stand-in for the Google Mobile Ads (AdMob) SDK: no ad network, an interstitial prints that it is
// shown once it is loaded.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		private readonly string adUnitId;
		private bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public void Show()
		{
			if (loaded)
			{
				Console.WriteLine("AdMob interstitial shown: " + adUnitId);
			}
		}
	}

	public class BannerView
	{
	}
}
