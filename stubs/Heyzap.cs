// A plain stand-in for the Heyzap ads SDK, which cannot run here: it reaches no network, keeps in
// memory which ads are available, and prints one short line for each ad or banner shown or hidden.
using System;

namespace Heyzap {
	public static class HeyzapAds {
		public static void Start (string publisherId, int options) {
			// The SDK fetches interstitials by itself.
			HZInterstitialAd.Fetch ();
		}

		public static void ShowMediationTestSuite () {
			Console.WriteLine ("ad test suite opens");
		}
	}

	public class HZBannerShowOptions {
		public string Position;
	}

	public static class HZBannerAd {
		public static void ShowWithOptions (HZBannerShowOptions showOptions) {
			Console.WriteLine ("banner shown at " + showOptions.Position);
		}

		public static void Hide () {
			Console.WriteLine ("banner hidden");
		}
	}

	// One kind of full-screen ad: Fetch makes one available, Show shows it and uses it up.
	public class HZAd<T> {
		static bool available;

		public static void Fetch () {
			available = true;
		}

		public static bool IsAvailable () {
			return available;
		}

		public static void Show () {
			if (!available)
				return;
			available = false;
			Console.WriteLine (typeof (T).Name + " shown");
		}
	}

	public class HZInterstitialAd : HZAd<HZInterstitialAd> {
		// The SDK fetches the next interstitial as soon as one is shown.
		public static new void Show () {
			if (!IsAvailable ())
				return;
			HZAd<HZInterstitialAd>.Show ();
			Fetch ();
		}
	}

	public class HZVideoAd : HZAd<HZVideoAd> {
	}

	public class HZIncentivizedAd : HZAd<HZIncentivizedAd> {
	}
}
