using UnityEngine;

public class MyVideoAdManager : MonoBehaviour {
	// Video ad networks in the order they are asked; only Flurry is in this game
	public string[] VideoAdNetworkOrder = { "flurry" };
	
	public void ShowVideo_TryAnother(string failedAdNetwork) {
		if(MyAdNetworkSelectManager.NextAdNetwork(VideoAdNetworkOrder, failedAdNetwork) == "flurry") {
			gameObject.GetComponent<MyFlurryManager>().PlayVideo();
		} else {
			Debug.Log("MyVideoAdManager. No ad network left, no video ad is shown");
		}
	}
	
	public void giveCoinsForPlayingVideo() {
		MyPlayerPrefsManager.saveCoin(MyPlayerPrefsManager.loadCoin() + MyGameConstants.COIN_WATCH_VIDEO);
	}
}
