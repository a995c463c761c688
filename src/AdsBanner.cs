/*
 * Initializes the Google Mobile Ads SDK when the object starts, then requests and loads one
 * standard banner at the bottom of the screen.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class AdsBanner : MonoBehaviour {
	
	void Start () {
		MobileAds.Initialize("ca-app-pub-0000000000000000~0000000000");
		RequestBanner();
	}
	void RequestBanner () {
		BannerView bannerView = new BannerView("ca-app-pub-0000000000000000/0000000000", AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}
}
