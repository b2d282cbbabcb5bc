using UnityEngine;
using Heyzap;

public class  HeyMainCalling: MonoBehaviour {
public static bool  @bool = false;

	// Use this for initialization
	void Start () {
	HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",0);
	}
	
	void Call_HZ () {
		@bool = true;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Shows at most one interstitial: @bool latches true the first time one is available.
		if(@bool==false)
		{
			if(HZInterstitialAd.IsAvailable())
			{
				@bool = true;
				HZInterstitialAd.Show();
			}
		}
	}
}
