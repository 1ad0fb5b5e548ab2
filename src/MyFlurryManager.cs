/*
 * Shows Flurry ads on Android for three ad spaces: banner, interstitial and video. A Show or Play
 * call only requests an ad for its space. The ad is displayed later, when the SDK raises
 * spaceDidReceiveAdEvent for that space. A failed or unavailable request passes control back to
 * MyAdNetworkSelectManager or MyVideoAdManager through their TryAnother methods, tagged "flurry".
 * The banner and interstitial flags are reset before each request and set on display, so each
 * request shows at most one ad. Start opens the Flurry session with the app API key.
 */
using UnityEngine;
using System;

public class MyFlurryManager : MonoBehaviour {
	/// <summary>
	/// Must carry a MyAdNetworkSelectManager component, which is looked up with GetComponent on
	/// every fallback.
	/// </summary>
	public GameObject AdNetworkSelectManager;
	public MyVideoAdManager VideoAdManager;
	
	/// <summary>
	/// False while a banner request is pending. spaceDidReceiveAdEvent displays only when this is
	/// false and then sets it, so a repeated receive callback for the same request does not display
	/// a second banner.
	/// </summary>
	private bool isBannerVisible = false;
	private bool isInterstitialVisible = false;
	
	
	/// <summary>
	/// These subscriptions must stay paired with the removals in OnDisable. The events are static,
	/// so without the removals they would keep calling this instance after it is disabled or
	/// destroyed.
	/// </summary>
	void OnEnable()
    {
        FlurryAndroidManager.adAvailableForSpaceEvent += adAvailableForSpaceEvent;
        FlurryAndroidManager.adNotAvailableForSpaceEvent += adNotAvailableForSpaceEvent;
        FlurryAndroidManager.onAdClosedEvent += onAdClosedEvent;
        FlurryAndroidManager.onApplicationExitEvent += onApplicationExitEvent;
        FlurryAndroidManager.onRenderFailedEvent += onRenderFailedEvent;
        FlurryAndroidManager.spaceDidFailToReceiveAdEvent += spaceDidFailToReceiveAdEvent;
        FlurryAndroidManager.spaceDidReceiveAdEvent += spaceDidReceiveAdEvent;
        FlurryAndroidManager.onAdClickedEvent += onAdClickedEvent;
        FlurryAndroidManager.onAdOpenedEvent += onAdOpenedEvent;
		FlurryAndroidManager.onVideoCompletedEvent += onVideoCompletedEvent;
    }
    
    void OnDisable()
    {
        FlurryAndroidManager.adAvailableForSpaceEvent -= adAvailableForSpaceEvent;
        FlurryAndroidManager.adNotAvailableForSpaceEvent -= adNotAvailableForSpaceEvent;
        FlurryAndroidManager.onAdClosedEvent -= onAdClosedEvent;
        FlurryAndroidManager.onApplicationExitEvent -= onApplicationExitEvent;
        FlurryAndroidManager.onRenderFailedEvent -= onRenderFailedEvent;
        FlurryAndroidManager.spaceDidFailToReceiveAdEvent -= spaceDidFailToReceiveAdEvent;
        FlurryAndroidManager.spaceDidReceiveAdEvent -= spaceDidReceiveAdEvent;
        FlurryAndroidManager.onAdClickedEvent -= onAdClickedEvent;
        FlurryAndroidManager.onAdOpenedEvent -= onAdOpenedEvent;
		FlurryAndroidManager.onVideoCompletedEvent -= onVideoCompletedEvent;
    }

	void Start () {
		FlurryAndroid.onStartSession(MyGameConstants.FLURRY_APP_API_KEY, true, false);
	}
	
	public void ShowBanner(MyBannerSizeEnum selectedBannerSize) {
		// Empty means no banner is wanted: return before fetching and leave the flag as it is.
		if(selectedBannerSize == MyBannerSizeEnum.Empty) {
			return;
		}
		
		// Clearing the flag first lets the next receive callback for the banner space display the
		// ad.
		isBannerVisible = false;
		FlurryAndroid.fetchAdsForSpace(MyGameConstants.FLURRY_ID_BANNER, FlurryAdPlacement.PLACEMENT_DISPLAY);	
	}
	
	public void ShowInterstitial() {
		isInterstitialVisible = false;
		FlurryAndroid.fetchAdsForSpace(MyGameConstants.FLURRY_ID_INTERSTITIAL, FlurryAdPlacement.PLACEMENT_FULLSCREEN);
	}
	
	/// <summary>
	/// No flag guards video, so every receive callback for the video space displays it.
	/// </summary>
	public void PlayVideo()
	{
		FlurryAndroid.fetchAdsForSpace(MyGameConstants.FLURRY_ID_VIDEO, FlurryAdPlacement.PLACEMENT_FULLSCREEN);
	}
	
	/// <summary>
	/// Does not touch isBannerVisible; ShowBanner clears it before the next request.
	/// </summary>
	public void DestroyBanner() {
		Debug.Log("My Flurry DestroyBanner");
		FlurryAndroid.removeAd(MyGameConstants.FLURRY_ID_BANNER);
	}

	void adAvailableForSpaceEvent(string adSpace)
    {
		Debug.Log("My Flurry adAvailableForSpaceEvent: " + adSpace);
    }
    
    /// <summary>
    /// Routes by exact string match on the space name; any other space is only logged. The banner
    /// fallback skips removeAd, while interstitial and video remove the space first.
    /// </summary>
    void adNotAvailableForSpaceEvent(string adSpace)
    {
		Debug.Log("My Flurry adNotAvailableForSpaceEvent: " + adSpace);
		if(adSpace.Equals(MyGameConstants.FLURRY_ID_BANNER)) {
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowBanner_TryAnother("flurry");
			isBannerVisible = false;
		} else if(adSpace.Equals(MyGameConstants.FLURRY_ID_INTERSTITIAL)) {
			FlurryAndroid.removeAd(adSpace);
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowInterstitial_TryAnother("flurry");
			isInterstitialVisible = false;
		} else if(adSpace.Equals(MyGameConstants.FLURRY_ID_VIDEO)) {
			FlurryAndroid.removeAd(adSpace);
			VideoAdManager.ShowVideo_TryAnother("flurry");
		}
    }
	
	/// <summary>
	/// Same routing and fallbacks as adNotAvailableForSpaceEvent; a change to one should be
	/// mirrored in the other so both failure paths behave alike.
	/// </summary>
	void spaceDidFailToReceiveAdEvent(string adSpace) {
		Debug.Log("My Flurry spaceDidFailToReceiveAdEvent: " + adSpace);
		if(adSpace.Equals(MyGameConstants.FLURRY_ID_BANNER)) {
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowBanner_TryAnother("flurry");
			isBannerVisible = false;
		} else if(adSpace.Equals(MyGameConstants.FLURRY_ID_INTERSTITIAL)) {
			FlurryAndroid.removeAd(adSpace);
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowInterstitial_TryAnother("flurry");
			isInterstitialVisible = false;
		} else if(adSpace.Equals(MyGameConstants.FLURRY_ID_VIDEO)) {
			FlurryAndroid.removeAd(adSpace);
			VideoAdManager.ShowVideo_TryAnother("flurry");
		}
	}
	
	/// <summary>
	/// Displays using the same space name and placement the matching Show or Play call used to
	/// fetch.
	/// </summary>
	void spaceDidReceiveAdEvent(string adSpace) {
		Debug.Log("My Flurry spaceDidReceiveAdEvent: " + adSpace);
		if(adSpace.Equals(MyGameConstants.FLURRY_ID_BANNER)) {
			if(isBannerVisible == false) {
				FlurryAndroid.displayAd(MyGameConstants.FLURRY_ID_BANNER, FlurryAdPlacement.PLACEMENT_DISPLAY, 1000);
				isBannerVisible = true;
			}
		} else if(adSpace.Equals(MyGameConstants.FLURRY_ID_INTERSTITIAL)) {
			if(isInterstitialVisible == false) {
				FlurryAndroid.displayAd(MyGameConstants.FLURRY_ID_INTERSTITIAL, FlurryAdPlacement.PLACEMENT_FULLSCREEN, 1000);
				isInterstitialVisible = true;
			}
		} else if(adSpace.Equals(MyGameConstants.FLURRY_ID_VIDEO)) {
			FlurryAndroid.displayAd(MyGameConstants.FLURRY_ID_VIDEO, FlurryAdPlacement.PLACEMENT_FULLSCREEN, 1000);
		}	
	}
	
	/// <summary>
	/// Coins are granted only for the video space, but the ad is removed for whichever space
	/// completed.
	/// </summary>
	void onVideoCompletedEvent(string adSpace) {
		if(adSpace.Equals(MyGameConstants.FLURRY_ID_VIDEO)) {
			VideoAdManager.giveCoinsForPlayingVideo();
		}
		FlurryAndroid.removeAd(adSpace);
		Debug.Log("My Flurry onVideoCompletedEvent: " + adSpace);
	}
	
	/// <summary>
	/// Removes the ad of the closed space, whatever space it is.
	/// </summary>
	void onAdClosedEvent(string adSpace) {
		Debug.Log("My Flurry onAdClosedEvent: " + adSpace);
		FlurryAndroid.removeAd(adSpace);
	}
	
	/// <summary>
	/// The remaining handlers only log, so exit, render failure, click and open trigger no state
	/// change or fallback.
	/// </summary>
	void onApplicationExitEvent(string adSpace) {
		Debug.Log("My Flurry onApplicationExitEvent: " + adSpace);
	}
	
	void onRenderFailedEvent(string adSpace) {
		Debug.Log("My Flurry onRenderFailedEvent: " + adSpace);
	}
	
	void onAdClickedEvent(string adSpace) {
		Debug.Log("My Flurry onAdClickedEvent: " + adSpace);
	}
	
	void onAdOpenedEvent(string adSpace) {
		Debug.Log("My Flurry onAdOpenedEvent: " + adSpace);
	}
}
