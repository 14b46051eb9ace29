using System;
using System.IO;
using System.Runtime.InteropServices;

using UnityEngine;
using Xunit;

// MmediaAdIOS is a singleton and the native stand-in's record is shared, so every test sits in this class.
public class MmediaAdIOSTests
{
	/// <summary>
	/// Returns the recorded calls, one per line; the exact assertions rely on each take holding
	/// only calls made since the previous take.
	/// </summary>
	[DllImport("__Internal")]
	private static extern IntPtr stub_TakeCalls();

	private static readonly MmediaAdAgent agent;
	private static readonly string settingsCalls;
	private static readonly string settingsLog;

	// The scene holds the agent before the first Instance() of the run.
	static MmediaAdIOSTests ()
	{
		agent = new GameObject("MmediaAdAgent").AddComponent<MmediaAdAgent>();
		// The padding checks trimming: both ids are sent without it, and the banner field itself
		// is asserted trimmed.
		agent.bannerApIdIOS = "  banner-1 ";
		agent.interstitialApIdIOS = "interstitial-1\t";
		agent.showDeviceIdInLog = true;
		// Booleans reach the native side as 1, as the expected record shows.
		agent.disableBannerAutoRefresh = true;
		agent.useCustomBannerRefreshInterval = true;
		agent.customBannerRefreshInterval = 45;

		// Debug.Log writes to the console, so redirecting it captures the device-id log line;
		// output is restored before anything else runs.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		MmediaAdIOS.Instance();
		Console.SetOut(console);
		settingsLog = log.ToString();
		// Taken at once so this record holds only the settings calls.
		settingsCalls = TakeCalls();
	}

	private static string TakeCalls ()
	{
		return Marshal.PtrToStringAnsi(stub_TakeCalls());
	}

	[Fact]
	public void FirstInstanceSendsTheAgentsSettings ()
	{
		Assert.Equal("banner-1", agent.bannerApIdIOS);
		Assert.Equal(
			"_em_MmediaAd_SetBannerApId(banner-1)\n" +
			"_em_MmediaAd_SetInterstitialApId(interstitial-1)\n" +
			"_em_MmediaAd_SetSDKLogLevel(2)\n" +
			"_em_MmediaAd_GetDeviceId()\n" +
			"_em_MmediaAd_SetDisableBannerAutoRefresh(1)\n" +
			"_em_MmediaAd_SetUseCustomBannerRefreshInterval(1)\n" +
			"_em_MmediaAd_SetCustomBannerRefreshInterval(45)\n", settingsCalls);
		Assert.Equal("MmediaAdIOS INFO: " + MmediaAdIOS.Instance().GetDeviceId() + Environment.NewLine, settingsLog);
		// Calling GetDeviceId above adds an entry to the record; taking it here leaves the record
		// empty for the next test.
		TakeCalls();
	}

	[Fact]
	public void AdIdsReachTheNativeSide ()
	{
		MmediaAdIOS.Instance().Init("banner-2", "rectangle-2", "interstitial-2");
		Assert.Equal(
			"_em_MmediaAd_SetBannerApId(banner-2)\n" +
			"_em_MmediaAd_SetRectangleApId(rectangle-2)\n" +
			"_em_MmediaAd_SetInterstitialApId(interstitial-2)\n", TakeCalls());
	}

	[Fact]
	public void BannerAdCallsReachTheNativeSide ()
	{
		MmediaAdIOS ads = MmediaAdIOS.Instance();
		ads.LoadBannerAd(1, 2, 10, 20, true);
		// The four-argument overload goes to LoadBannerAdAbs, the five-argument one to
		// LoadBannerAd.
		ads.LoadBannerAd(0, 30, 40, true);
		ads.RefreshBannerAd();
		ads.ShowBannerAd();
		ads.HideBannerAd();
		ads.RepositionBannerAd(3, 5, 6);
		ads.DestroyBannerAd();
		Assert.Equal(
			"_em_MmediaAd_LoadBannerAd(1, 2, 10, 20, 1)\n" +
			"_em_MmediaAd_LoadBannerAdAbs(0, 30, 40, 1)\n" +
			"_em_MmediaAd_RefreshBannerAd()\n" +
			"_em_MmediaAd_ShowBannerAd()\n" +
			"_em_MmediaAd_HideBannerAd()\n" +
			"_em_MmediaAd_RepositionBannerAd(3, 5, 6)\n" +
			"_em_MmediaAd_DestroyBannerAd()\n", TakeCalls());
	}

	[Fact]
	public void InterstitialAdCallsReachTheNativeSide ()
	{
		MmediaAdIOS.Instance().LoadInterstitialAd(true);
		MmediaAdIOS.Instance().ShowInterstitialAd();
		Assert.Equal("_em_MmediaAd_LoadInterstitialAd(1)\n_em_MmediaAd_ShowInterstitialAd()\n", TakeCalls());
	}

	[Fact]
	public void GetDeviceIdReturnsTheNativeId ()
	{
		string deviceId = MmediaAdIOS.Instance().GetDeviceId();
		Assert.Equal("_em_MmediaAd_GetDeviceId()\n", TakeCalls());
		Assert.Equal(File.ReadAllText("/etc/machine-id").Trim(), deviceId);
	}
}
