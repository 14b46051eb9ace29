using UnityEngine;

// Does the host's part: the scene holds the agent, set as the inspector would set it, then a game script calls the plug-in.
public static class Program
{
	public static void Main (string[] args)
	{
		MmediaAdAgent agent = new GameObject("MmediaAdAgent").AddComponent<MmediaAdAgent>();
		agent.bannerApIdIOS = args.Length > 0 ? args[0] : string.Empty;
		agent.rectangleApIdIOS = args.Length > 1 ? args[1] : string.Empty;
		agent.interstitialApIdIOS = args.Length > 2 ? args[2] : string.Empty;
		agent.showDeviceIdInLog = true;

		MmediaAdIOS ads = MmediaAdIOS.Instance();
		ads.LoadBannerAd(0, 1, 0, 0);
		ads.ShowBannerAd();
		ads.LoadInterstitialAd();
		ads.ShowInterstitialAd();
	}
}
