/*
 * Holds inspector-set ad ids and sizes and passes them to the AdsManager singleton in Awake. It
 * then exposes one-line wrappers that UI buttons call to show, hide or request each ad type. Setup
 * runs once per session because the static initializeOnce flag is cleared on the first Awake.
 */
using UnityEngine;

public class adInitialize : MonoBehaviour {

    [SerializeField]

    string BannerId;
    [SerializeField]

    string InterstitialId;
    [SerializeField]

    string unityid;
    [SerializeField]

    string heyzappid;


	[SerializeField]

	string admobRewardedVideo;

	[SerializeField]
	string AppLovin_sdk_Key="YOUR_APPLOVIN_SDK_KEY";

	public string smallNativeID;

	public string mediumNativeID;
	public string largeNativeID;


	public GoogleMobileAds.Api.AdPosition smallNativePosition;
	public GoogleMobileAds.Api.AdPosition mediumNativePosition;
	public GoogleMobileAds.Api.AdPosition largeNativePosition;

	/// <summary>
	/// Passed as width then height to the three native init calls; all three share a width of 280.
	/// </summary>
	public int smallheight = 80,
	smallwidth = 280,
	mediumheight = 132,
	mediumwidth = 280,
	largeheight = 250,
	largewidth = 280;

    // Use this for initialization
    void Awake() {
        // Runs on every load, even after setup has already happened.
        Time.timeScale = 1;
        if (initializeOnce) {
            initializeOnce = false;

            AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);
            AdsManager.Instance.InitUnityadd(unityid);
            AdsManager.Instance.InitHeyzap(heyzappid);
            AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
			// Initialisation with the key comes before both load calls.
			AdsManager.Instance.LoadAppLovin();
			AdsManager.Instance.LoadApLovinRewardedVideo();
			AdsManager.Instance.initSmallNativeAd(smallNativeID,smallwidth,smallheight,smallNativePosition);
			AdsManager.Instance.initMediumNativeAd(mediumNativeID,mediumwidth,mediumheight,mediumNativePosition);
			AdsManager.Instance.initLargeNativeAd(largeNativeID,largewidth,largeheight,largeNativePosition);
        }

        
    }

    public void hideInterstitial() {
        AdsManager.Instance.HideAdmobInterstitial();

    }

	public void requestAdmobRewarded() {
		// This id is sent only here, not during Awake.
		AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);

	}

	public void showAdmobRewarded() {
		AdsManager.Instance.ShowRewardBasedVideo();

	}

    public void showSmallNativeAd() {
		// The size is chosen by string; "small", "medium" and "large" match the three native ads
		// set up in Awake.
		AdsManager.Instance.showNativeAds("small");
	}
	public void showmediumNativeAd() {
		AdsManager.Instance.showNativeAds("medium");
	}

	public void showlargeNativeAd() {
		AdsManager.Instance.showNativeAds("large");
	}


	public void showAdmobBanner() {
        AdsManager.Instance.showBanner();

    }
	public void hideSmallNativeAd() {
		AdsManager.Instance.hideSmallNativeAd();
	}

	public void hideMediumNativeAd() {
		AdsManager.Instance.hideMediumNativeAd();
	}
	public void hideLargeNativeAd() {
		AdsManager.Instance.hideLargeNativeAd();
		print("hide large native ad");
	}

	public void hideAdmobBanner() {
        AdsManager.Instance.hideBanner();

    }
    public void showAdmobInterstitial() {
        AdsManager.Instance.ShowInterstitail();
    }



    public void showApplovinAD()
    {

		AdsManager.Instance.ShowApLovinRewardedVideo();
    }

    public void showUnityAD()
    {
        AdsManager.Instance.ShowUnityADS();
    }

    public void showHeyzap()
    {
        AdsManager.Instance.heyzapShow();
    }

    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();
    }
    /// <summary>
    /// Static, so it keeps its false value across scene reloads and later Awake calls skip setup;
    /// it is never set back to true here.
    /// </summary>
    public static bool initializeOnce = true;

}
