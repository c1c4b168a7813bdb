// Stand-in for the ConsoliAds ad service, which is not rebuilt here: it shows no ad and prints a
// line naming each call and its placement; a rewarded video counts as watched to its end.
using System;

public class ConsoliAds {
	public static readonly ConsoliAds Instance = new ConsoliAds ();
	public static event Action onRewardedVideoAdCompletedEvent;

	public void ShowInterstitial (int placement) {
		Console.WriteLine ("ConsoliAds: interstitial " + placement);
	}

	public void ShowRewardedVideo (int placement) {
		Console.WriteLine ("ConsoliAds: rewarded video " + placement + " watched to its end");
		onRewardedVideoAdCompletedEvent?.Invoke ();
	}
}
