// Stand-in for the Flurry ad plugin (Android): no ad network behind it. A fetched ad space receives
// its ad at once, or fails to once a test's own call turns fill off; shown and removed ads are logged;
// a test's own call ends a shown ad, watched or closed.
using System;
using UnityEngine;

public enum FlurryAdPlacement { PLACEMENT_DISPLAY, PLACEMENT_FULLSCREEN }

public static class FlurryAndroid {
	static bool fill = true;

	public static void setAdFill(bool on) { fill = on; }

	public static void onStartSession(string apiKey, bool initializeAds, bool enableTestAds) { Debug.Log("Flurry onStartSession"); }

	public static void fetchAdsForSpace(string adSpace, FlurryAdPlacement adSize) { FlurryAndroidManager.answerFetch(adSpace, fill); }

	public static void displayAd(string adSpace, FlurryAdPlacement adSize, long timeout) { Debug.Log("Flurry displayAd: " + adSpace); }

	public static void removeAd(string adSpace) { Debug.Log("Flurry removeAd: " + adSpace); }
}

public static class FlurryAndroidManager {
#pragma warning disable CS0067 // raised by the plugin for what the stand-in doesn't do
	public static event Action<string> adAvailableForSpaceEvent, adNotAvailableForSpaceEvent, onAdClosedEvent, onApplicationExitEvent,
		onRenderFailedEvent, spaceDidFailToReceiveAdEvent, spaceDidReceiveAdEvent, onAdClickedEvent, onAdOpenedEvent, onVideoCompletedEvent;
#pragma warning restore CS0067

	internal static void answerFetch(string adSpace, bool filled) {
		Action<string> answer = filled ? spaceDidReceiveAdEvent : spaceDidFailToReceiveAdEvent;
		if (answer != null) answer(adSpace);
	}

	// A test's own call: the user watches a shown ad to its end, or closes it before
	public static void endAd(string adSpace, bool watched) {
		if (watched && onVideoCompletedEvent != null) onVideoCompletedEvent(adSpace);
		if (onAdClosedEvent != null) onAdClosedEvent(adSpace);
	}
}
