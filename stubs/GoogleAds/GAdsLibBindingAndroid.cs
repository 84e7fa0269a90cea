// Stand-in for the Google Ads Android binding: loading the ad config and interstitials print; a
// cached interstitial is shown once and must be cached again.
using System;

public static class GAdsLibBindingAndroid
{
	static bool _cached;

	public static void LoadAdsConfig(string configUrl)
	{
		Console.WriteLine("[ads] config " + configUrl);
	}

	public static void CacheInterstitial()
	{
		_cached = true;
	}

	public static void ShowCachedInterstitial()
	{
		Console.WriteLine(_cached ? "[ads] interstitial shown" : "[ads] no interstitial cached");
		_cached = false;
	}

	public static void ShowInterstitial()
	{
		Console.WriteLine("[ads] interstitial shown");
	}
}
