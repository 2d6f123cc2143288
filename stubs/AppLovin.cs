// Stand-in for the AppLovin ad SDK: no ad network is reached and no real ad is shown; it prints what
// the SDK would show. It knows nothing of purchases.
using System;

public static class AppLovin
{
	static string sdkKey;
	static bool initialized;

	public static void SetSdkKey (string key)
	{
		sdkKey = key;
	}

	public static void InitializeSdk ()
	{
		initialized = sdkKey != null;
	}

	public static void ShowInterstitial ()
	{
		if (initialized)
			Console.WriteLine("AppLovin interstitial ad (stand-in: no real ad)");
	}
}
