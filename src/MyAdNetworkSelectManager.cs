using UnityEngine;

public class MyAdNetworkSelectManager : MonoBehaviour {
	// Ad networks in the order they are asked; only Flurry is in this game
	public string[] AdNetworkOrder = { "flurry" };
	
	public void ShowBanner_TryAnother(string failedAdNetwork) {
		if(NextAdNetwork(AdNetworkOrder, failedAdNetwork) == "flurry") {
			gameObject.GetComponent<MyFlurryManager>().ShowBanner(MyBannerSizeEnum.Banner);
		} else {
			Debug.Log("MyAdNetworkSelectManager. No ad network left, no banner ad is shown");
		}
	}
	
	public void ShowInterstitial_TryAnother(string failedAdNetwork) {
		if(NextAdNetwork(AdNetworkOrder, failedAdNetwork) == "flurry") {
			gameObject.GetComponent<MyFlurryManager>().ShowInterstitial();
		} else {
			Debug.Log("MyAdNetworkSelectManager. No ad network left, no interstitial ad is shown");
		}
	}
	
	// The network after the failed one, null when none is left
	public static string NextAdNetwork(string[] order, string failedAdNetwork) {
		int next = System.Array.IndexOf(order, failedAdNetwork) + 1;
		return next < order.Length ? order[next] : null;
	}
}
