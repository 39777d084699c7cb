// Stands in for the Google Mobile Ads SDK: the two types that src/GoogleMobileAds names, with no members, since
// nothing calls any.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
	}

	public class CustomNativeEventArgs : EventArgs {
	}
}
