/*
 * Starts the Heyzap SDK and handles ad messages sent by other objects: a top banner, an
 * interstitial, a video, a rewarded ad, the mediation test suite and hiding the banner. A video
 * request is deferred: ShowVideo sets bool_ and starts a fetch, then Update shows the video on the
 * first frame it becomes available and clears the flag, so each request shows at most one video.
 */
using UnityEngine;
using Heyzap;

public class heyzap_meditation : MonoBehaviour {
	public bool bool_;
	
	void Start(){
		
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",0);
		
	}
	
	void Update(){
	    
		if (HZVideoAd.IsAvailable()&&bool_==true){
			bool_ = false;
			HZVideoAd.Show();
		}
	}
	
	void ShowBanner (){
		
		Debug.Log("Banner");
		HZBannerShowOptions bannerOptions = new HZBannerShowOptions ();
		bannerOptions.Position = "top";
		HZBannerAd.ShowWithOptions(bannerOptions);
	}
	
	void ShowInter(){
		
		HZInterstitialAd.Show();
	}
	
	void ShowVideo (){
		bool_=true;
		HZVideoAd.Fetch();
		
		
	}
	
	void IncentiveADS (){
		
		HZIncentivizedAd.Fetch();
	
		// The fetch has only just been started here, so the ad shows only if one was already
		// loaded; otherwise this call shows nothing.
		if(HZIncentivizedAd.IsAvailable()){
		    HZIncentivizedAd.Show();
			}
	}
	
	void TestSuit(){
	
		HeyzapAds.ShowMediationTestSuite();
	}
	
	void hidebanner(){
		
		HZBannerAd.Hide();
		
	}
}
