// Plain stand-in for the ad networks (AdMob, Unity Ads, Heyzap, AppLovin): keeps what it is given and prints a line a call; nothing is fetched and no reward is granted.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public class AdsManager {
	public static bool BannerAtLeft;
	public static AdsManager Instance = new AdsManager ();
	string bannerId, interstitialId, rewardedId, unityId, heyzapId, appLovinKey;
	Dictionary<string, string> natives = new Dictionary<string, string> ();

	static void Say (string line) => Console.WriteLine ("AdsManager: " + line);
	string Native (string size) => natives.TryGetValue (size, out var ad) ? size + " native ad " + ad : "no native ad of size " + size + " is set up";
	void InitNative (string size, string id, int width, int height, AdPosition position) { natives[size] = id + " " + width + "x" + height + " at " + position; Say ("init " + Native (size)); }

	public void initAdmobBanner (string id) => Say ("initAdmobBanner " + (bannerId = id));
	public void initAdmobInterstitial (string id) => Say ("initAdmobInterstitial " + (interstitialId = id));
	public void InitUnityadd (string id) => Say ("InitUnityadd " + (unityId = id));
	public void InitHeyzap (string id) => Say ("InitHeyzap " + (heyzapId = id));
	public void InitAppLovin (string key) => Say ("InitAppLovin " + (appLovinKey = key));
	public void LoadAppLovin () => Say ("LoadAppLovin " + appLovinKey);
	public void LoadApLovinRewardedVideo () => Say ("LoadApLovinRewardedVideo " + appLovinKey);
	public void initSmallNativeAd (string id, int width, int height, AdPosition position) => InitNative ("small", id, width, height, position);
	public void initMediumNativeAd (string id, int width, int height, AdPosition position) => InitNative ("medium", id, width, height, position);
	public void initLargeNativeAd (string id, int width, int height, AdPosition position) => InitNative ("large", id, width, height, position);
	public void showNativeAds (string size) => Say ("showNativeAds " + Native (size));
	public void hideSmallNativeAd () => Say ("hideSmallNativeAd " + Native ("small"));
	public void hideMediumNativeAd () => Say ("hideMediumNativeAd " + Native ("medium"));
	public void hideLargeNativeAd () => Say ("hideLargeNativeAd " + Native ("large"));
	public void showBanner () => Say ("showBanner " + bannerId + " at " + (BannerAtLeft ? "left" : "right"));
	public void hideBanner () => Say ("hideBanner " + bannerId);
	public void ShowInterstitail () => Say ("ShowInterstitail " + interstitialId);
	public void HideAdmobInterstitial () => Say ("HideAdmobInterstitial " + interstitialId);
	public void RequestRewardBasedVideo (string id) => Say ("RequestRewardBasedVideo " + (rewardedId = id));
	public void ShowRewardBasedVideo () => Say ("ShowRewardBasedVideo " + rewardedId);
	public void ShowApLovinRewardedVideo () => Say ("ShowApLovinRewardedVideo " + appLovinKey);
	public void ShowUnityADS () => Say ("ShowUnityADS " + unityId);
	public void heyzapShow () => Say ("heyzapShow " + heyzapId);
	public void showTestSuite () => Say ("showTestSuite");
}
