// Plain stand-in for the Google Mobile Ads SDK: only the ad positions that the host sets.
namespace GoogleMobileAds.Api {
	public enum AdPosition { Top, Bottom, Center }
}
