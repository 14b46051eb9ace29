/*
 * Plain component holding the iOS ad ids, device-id logging flag and banner refresh settings that
 * the first MmediaAdIOS.Instance() sends natively.
 */
using UnityEngine;

public class MmediaAdAgent : MonoBehaviour
{
	public string bannerApIdIOS = string.Empty;
	public string rectangleApIdIOS = string.Empty;
	public string interstitialApIdIOS = string.Empty;
	public bool showDeviceIdInLog;
	public bool disableBannerAutoRefresh;
	public bool useCustomBannerRefreshInterval;
	public int customBannerRefreshInterval;
}
