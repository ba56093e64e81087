// Stand-in for the ConsoliAds ad SDK: shows no ad and reaches no network; it logs what would show
// and keeps whether the banner shows.
using UnityEngine;

public class ConsoliAds {
	public enum AdType { TYPE_GAME_OPENING, TYPE_GAME_CLOSING }

	public static ConsoliAds Instance = new ConsoliAds();

	// Settings of the SDK: the addresses its links open.
	public string rateUsURL = "http://localhost/rate-us";
	public string moreFunURL = "http://localhost/more-fun";

	public bool bannerShown;

	public void ShowBanner () {
		bannerShown = true;
		Debug.Log("ConsoliAds: banner shown");
	}

	public void HideBanner () {
		bannerShown = false;
		Debug.Log("ConsoliAds: banner hidden");
	}

	public void ShowAd (AdType type) {
		Debug.Log("ConsoliAds: ad " + type);
	}

	public string RateUsURL () {
		return rateUsURL;
	}

	public string MoreFunURL () {
		return moreFunURL;
	}
}
