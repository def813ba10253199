/*
 * A single persistent ad helper that initializes Unity Ads and preloads one AdMob interstitial in
 * Awake. It shows a full-screen ad on request unless the player has disabled ads, preferring Unity
 * Ads when enabled and ready and falling back to the interstitial.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{
	public static AdManager instance = null;

	private BannerView bannerView;

	private InterstitialAd interstitial;

	public bool EnableUnityAds = true;

	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		if (instance != null)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		RequestInterstitial();
	}

	private void Start()
	{
	}

	public void ShowBanner()
	{
		if (GameManager.GetDisableAds())
		{
			return;
		}
		if (EnableUnityAds && Advertisement.isReady())
		{
			Advertisement.Show();
		}
		else
		{
			interstitial.Show();
		}
	}

	public void ShowRandomBanner()
	{
		if (GameManager.GetDisableAds())
		{
			return;
		}
		int roll = Random.Range(0, 100);
		// Random.Range(0, 100) yields 0 to 99, so this passes for 19 values in 100. With
		// EnableUnityAds off, nothing is shown at all.
		if (EnableUnityAds && roll > 80)
		{
			if (Advertisement.isReady())
			{
				Advertisement.Show();
			}
			else
			{
				interstitial.Show();
			}
		}
	}

	public void Hide()
	{
	}

	private void OnDestroy()
	{
	}

	private void Update()
	{
	}
}
