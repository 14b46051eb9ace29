using System;
using System.Runtime.InteropServices;

using UnityEngine;

public class MmediaAdIOS
{
	#region DLL Injection
	#if UNITY_IPHONE

	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_Init(string bannerApId, string rectangleApId, string interstitialApId);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_SetBannerApId(string apId);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_SetRectangleApId(string apId);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_SetInterstitialApId(string apId);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_LoadBannerAd(int adType, int layout, int offsetX, int offsetY, bool hide = false);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_LoadBannerAdAbs(int adType, int top, int left, bool hide);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_RefreshBannerAd();
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_ShowBannerAd();
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_HideBannerAd();
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_RepositionBannerAd(int layout, int offsetX, int offsetY);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_DestroyBannerAd();
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_LoadInterstitialAd(bool hide);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_ShowInterstitialAd();
	[DllImport("__Internal")]
	private static extern IntPtr _em_MmediaAd_GetDeviceId();
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_SetSDKLogLevel(int logLevel);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_SetDisableBannerAutoRefresh(bool disabled);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_SetUseCustomBannerRefreshInterval(bool shouldUse);
	[DllImport("__Internal")]
	private static extern void _em_MmediaAd_SetCustomBannerRefreshInterval(int interval);

	#endif
	#endregion

	#region Singleton constructor
	private MmediaAdIOS ()
	{
	}
	
	private static MmediaAdIOS _instance = null;
	#endregion
	
	private void GrabConfigFromAgent()
	{
		GameObject mmediaAdagent = GameObject.Find ("MmediaAdAgent");
		if (mmediaAdagent != null)
		{
			MmediaAdAgent mmediaAdAgentComponent = mmediaAdagent.GetComponent<MmediaAdAgent>();	

			if (mmediaAdAgentComponent != null)
			{
				if (mmediaAdAgentComponent.bannerApIdIOS != string.Empty)
				{
					mmediaAdAgentComponent.bannerApIdIOS = mmediaAdAgentComponent.bannerApIdIOS.Trim ();
				}
				if (mmediaAdAgentComponent.rectangleApIdIOS != string.Empty)
				{
					mmediaAdAgentComponent.rectangleApIdIOS = mmediaAdAgentComponent.rectangleApIdIOS.Trim ();
				}
				if (mmediaAdAgentComponent.interstitialApIdIOS != string.Empty)
				{
					mmediaAdAgentComponent.interstitialApIdIOS = mmediaAdAgentComponent.interstitialApIdIOS.Trim ();
				}
				
				if (mmediaAdAgentComponent.bannerApIdIOS != string.Empty)
				{
					SetBannerApId(mmediaAdAgentComponent.bannerApIdIOS);
				}
				if (mmediaAdAgentComponent.rectangleApIdIOS != string.Empty)
				{
					SetRectangleApId(mmediaAdAgentComponent.rectangleApIdIOS);
				}
				if (mmediaAdAgentComponent.interstitialApIdIOS != string.Empty)
				{
					SetInterstitialApId(mmediaAdAgentComponent.interstitialApIdIOS);
				}
				
				if (mmediaAdAgentComponent.showDeviceIdInLog == true)
				{
					SetSDKLogLevel(2);
					string deviceId = GetDeviceId();
					if (deviceId != string.Empty)
					{
						Debug.Log (this.GetType() + " INFO: " + deviceId);
					}
				}
				else
				{
					SetSDKLogLevel(0);
				}
				
				if (mmediaAdAgentComponent.disableBannerAutoRefresh == true)
				{
					SetDisableBannerAutoRefresh(true);
				}
				
				if (mmediaAdAgentComponent.useCustomBannerRefreshInterval == true)
				{
					SetUseCustomBannerRefreshInterval(true);
					SetCustomBannerRefreshInterval(mmediaAdAgentComponent.customBannerRefreshInterval);
				}
			}
		}
	}
	
	public static MmediaAdIOS Instance()
	{
		if(_instance == null)
		{
			_instance = new MmediaAdIOS();
			_instance.GrabConfigFromAgent();
		}
		
		return _instance;
	}

	public void Init (string bannerApId, string rectangleApId, string interstitialApId)
	{
		SetBannerApId(bannerApId);
		SetRectangleApId(rectangleApId);
		SetInterstitialApId(interstitialApId);
	}
	
	public void SetBannerApId (string apId)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_SetBannerApId(apId);
		}
		#endif
	}
	
	public void SetRectangleApId (string apId)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_SetRectangleApId(apId);
		}
		#endif
	}
	
	public void SetInterstitialApId (string apId)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_SetInterstitialApId(apId);
		}
		#endif
	}

	public void LoadBannerAd (int adType, int layout, int offsetX, int offsetY, bool hide = false)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_LoadBannerAd(adType, layout, offsetX, offsetY, hide);
		}
		#endif 
	}
	
	public void LoadBannerAd (int adType, int top, int left, bool hide = false)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_LoadBannerAdAbs(adType, top, left, hide);
		}
		#endif
	}
	
	public void RefreshBannerAd ()
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_RefreshBannerAd();
		}
		#endif
	}

	public void ShowBannerAd ()
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_ShowBannerAd();
		}
		#endif
	}

	public void HideBannerAd ()
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_HideBannerAd();
		}
		#endif
	}
	
	public void RepositionBannerAd (int layout, int offsetX, int offsetY)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_RepositionBannerAd(layout, offsetX, offsetY);
		}
		#endif	
	}
	
	public void DestroyBannerAd ()
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_DestroyBannerAd();
		}
		#endif
	}
	
	public void LoadInterstitialAd (bool hide = false)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_LoadInterstitialAd(hide);
		}
		#endif
	}
	
	public void ShowInterstitialAd ()
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_ShowInterstitialAd();
		}
		#endif
	}

	public void onDestroy ()
	{
	}
	
	public string GetDeviceId ()
	{
		string deviceId = string.Empty;
		
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			deviceId = Marshal.PtrToStringAnsi(_em_MmediaAd_GetDeviceId());
		}
		#endif
		
		return deviceId;		
	}
	
	public void SetSDKLogLevel (int logLevel)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_SetSDKLogLevel(logLevel);
		}
		#endif
	}

	public void SetDisableBannerAutoRefresh (bool disabled)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_SetDisableBannerAutoRefresh(disabled);
		}
		#endif
	}
	
	public void SetUseCustomBannerRefreshInterval (bool shouldUse)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_SetUseCustomBannerRefreshInterval(shouldUse);
		}
		#endif
	}
	
	public void SetCustomBannerRefreshInterval (int interval)
	{
		#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_em_MmediaAd_SetCustomBannerRefreshInterval(interval);
		}
		#endif
	}
}
