// Plain stand-in for the ad networks (AdMob, Unity Ads, Heyzap, AppLovin): keeps what it is given and prints a line a call; nothing is fetched and no reward is granted.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GoogleMobileAds.Api;

public class AdsManager {
	public static bool BannerAtLeft;
	public static AdsManager Instance = new AdsManager ();
	string bannerId, interstitialId, rewardedId, unityId, heyzapId, appLovinKey;
	Dictionary<string, string> natives = new Dictionary<string, string> ();

	static void Say (string detail, [CallerMemberName] string call = "") => Console.WriteLine ("AdsManager: " + call + " " + detail);
	string Native (string size) => natives.TryGetValue (size, out var ad) ? size + " native ad " + ad : "no native ad of size " + size + " is set up";
	void InitNative (string size, string id, int width, int height, AdPosition position) { natives[size] = id + " " + width + "x" + height + " at " + position; Say (Native (size), "init"); }

	public void initAdmobBanner (string id) => Say (bannerId = id);
	public void initAdmobInterstitial (string id) => Say (interstitialId = id);
	public void InitUnityadd (string id) => Say (unityId = id);
	public void InitHeyzap (string id) => Say (heyzapId = id);
	public void InitAppLovin (string key) => Say (appLovinKey = key);
	public void LoadAppLovin () => Say (appLovinKey);
	public void LoadApLovinRewardedVideo () => Say (appLovinKey);
	public void initSmallNativeAd (string id, int width, int height, AdPosition position) => InitNative ("small", id, width, height, position);
	public void initMediumNativeAd (string id, int width, int height, AdPosition position) => InitNative ("medium", id, width, height, position);
	public void initLargeNativeAd (string id, int width, int height, AdPosition position) => InitNative ("large", id, width, height, position);
	public void showNativeAds (string size) => Say (Native (size));
	public void hideSmallNativeAd () => Say (Native ("small"));
	public void hideMediumNativeAd () => Say (Native ("medium"));
	public void hideLargeNativeAd () => Say (Native ("large"));
	public void showBanner () => Say (bannerId + " at " + (BannerAtLeft ? "left" : "right"));
	public void hideBanner () => Say (bannerId);
	public void ShowInterstitail () => Say (interstitialId);
	public void HideAdmobInterstitial () => Say (interstitialId);
	public void RequestRewardBasedVideo (string id) => Say (rewardedId = id);
	public void ShowRewardBasedVideo () => Say (rewardedId);
	public void ShowApLovinRewardedVideo () => Say (appLovinKey);
	public void ShowUnityADS () => Say (unityId);
	public void heyzapShow () => Say (heyzapId);
	public void showTestSuite () => Say ("");
}
