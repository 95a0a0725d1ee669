using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {
	[Fact]
	public void AdStartRegistersEveryNetworkOnceWithWidthBeforeHeight () {
		var output = new StringWriter ();
		Console.SetOut (output);
		adInitialize.initializeOnce = true;
		AdsManager.BannerAtLeft = false;
		Time.timeScale = 0;
		var ads = new GameObject ("Ads");
		ads.SetActive (false);
		var init = ads.AddComponent<adInitialize> ();
		init.smallNativeID = "s"; init.mediumNativeID = "m"; init.largeNativeID = "l";
		init.mediumNativePosition = AdPosition.Center;
		ads.SetActive (true);
		Assert.Equal (1, Time.timeScale);
		Assert.True (AdsManager.BannerAtLeft);
		var first = output.ToString ();
		Assert.Equal ("initAdmobBanner |initAdmobInterstitial |InitUnityadd |InitHeyzap |InitAppLovin YOUR_APPLOVIN_SDK_KEY|"
			+ "LoadAppLovin YOUR_APPLOVIN_SDK_KEY|LoadApLovinRewardedVideo YOUR_APPLOVIN_SDK_KEY|init small native ad s 280x80 at Top|"
			+ "init medium native ad m 280x132 at Center|init large native ad l 280x250 at Top|",
			first.Replace ("AdsManager: ", "").Replace (Environment.NewLine, "|"));

		Time.timeScale = 0;
		new GameObject ("Ads").AddComponent<adInitialize> ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (first, output.ToString ());
	}
}
