// Stand-in for the ad SDKs (Unity Ads, Heyzap, StartApp) and the ads manager, which are not on
// these machines. No ad network is here: nothing is ready or available unless a test sets it,
// and each ad shown prints one line naming its provider.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool ready;
		public static bool IsReady() => ready;
		public static void Show() { Console.WriteLine("ad: Unity Ads video"); }
	}
}

namespace Heyzap
{
	public static class HZVideoAd
	{
		public static bool available;
		public static bool isAvailable() => available;
		public static void show() { Console.WriteLine("ad: Heyzap video"); }
	}

	public static class HZInterstitialAd
	{
		public static bool available;
		public static bool isAvailable() => available;
		public static void show() { Console.WriteLine("ad: Heyzap interstitial"); }
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void showAd() { Console.WriteLine("ad: StartApp"); }
		public static void loadAd() { }
	}
}

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();
	public void ShowInterstitial() { Console.WriteLine("ad: AdsManager interstitial"); }
}
