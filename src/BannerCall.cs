/*
 * Starts the Heyzap ad SDK when the object starts, then shows a banner at the top or hides it on
 * the private ShowBanner and hidebanner messages.
 */
using UnityEngine;
using Heyzap;

public class BannerCall : MonoBehaviour {
		public bool bool_;
	// Use this for initialization
	void Start () {
	
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID",0);
	}
	
	void ShowBanner () {
		Debug.Log ("Banner");
		HZBannerShowOptions bannerOptions = new HZBannerShowOptions ();
		bannerOptions.Position =  "top";
		HZBannerAd.ShowWithOptions(bannerOptions);
	
	
	}
	
	void hidebanner(){
		HZBannerAd.Hide();
	
	}

}
