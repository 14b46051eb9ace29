/* Stand-in for the native iOS ad side (the plug-in's native code and the ad network's SDK, linked into the
   iPhone player as "__Internal"): an ad service on a device, not rebuilt. Each function records one line with
   its name and arguments and prints it; stub_TakeCalls hands the tests the lines recorded since its last call. */
#include <stdarg.h>
#include <stdio.h>
#include <string.h>

static char calls[65536], taken[65536];
static size_t used;

#define RECORD(format, ...) record("%s(" format ")", __func__, ##__VA_ARGS__)

static void record (const char *format, ...)
{
	char line[1024];
	va_list args;
	va_start(args, format);
	vsnprintf(line, sizeof line, format, args);
	va_end(args);
	if (used < sizeof calls - sizeof line)
	{
		used += snprintf(calls + used, sizeof calls - used, "%s\n", line);
	}
	printf("%s\n", line);
	fflush(stdout);
}

const char *stub_TakeCalls (void)
{
	memcpy(taken, calls, used + 1);
	used = 0;
	calls[0] = '\0';
	return taken;
}

void _em_MmediaAd_SetBannerApId (const char *apId) { RECORD("%s", apId); }
void _em_MmediaAd_SetRectangleApId (const char *apId) { RECORD("%s", apId); }
void _em_MmediaAd_SetInterstitialApId (const char *apId) { RECORD("%s", apId); }
void _em_MmediaAd_LoadBannerAd (int adType, int layout, int offsetX, int offsetY, int hide) { RECORD("%d, %d, %d, %d, %d", adType, layout, offsetX, offsetY, hide); }
void _em_MmediaAd_LoadBannerAdAbs (int adType, int top, int left, int hide) { RECORD("%d, %d, %d, %d", adType, top, left, hide); }
void _em_MmediaAd_RefreshBannerAd (void) { RECORD(""); }
void _em_MmediaAd_ShowBannerAd (void) { RECORD(""); }
void _em_MmediaAd_HideBannerAd (void) { RECORD(""); }
void _em_MmediaAd_RepositionBannerAd (int layout, int offsetX, int offsetY) { RECORD("%d, %d, %d", layout, offsetX, offsetY); }
void _em_MmediaAd_DestroyBannerAd (void) { RECORD(""); }
void _em_MmediaAd_LoadInterstitialAd (int hide) { RECORD("%d", hide); }
void _em_MmediaAd_ShowInterstitialAd (void) { RECORD(""); }
void _em_MmediaAd_SetSDKLogLevel (int logLevel) { RECORD("%d", logLevel); }
void _em_MmediaAd_SetDisableBannerAutoRefresh (int disabled) { RECORD("%d", disabled); }
void _em_MmediaAd_SetUseCustomBannerRefreshInterval (int shouldUse) { RECORD("%d", shouldUse); }
void _em_MmediaAd_SetCustomBannerRefreshInterval (int interval) { RECORD("%d", interval); }

/* This machine's own id, read from the system. */
const char *_em_MmediaAd_GetDeviceId (void)
{
	static char id[64];
	FILE *file = fopen("/etc/machine-id", "r");
	if (file != NULL)
	{
		fscanf(file, "%63s", id);
		fclose(file);
	}
	RECORD("");
	return id;
}
