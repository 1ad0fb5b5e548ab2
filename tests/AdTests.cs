using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class InAppAdTests : SceneTest, IClassFixture<AdServer> {
	public InAppAdTests (AdServer server) {
		// WWW sends every http request through this proxy, so the game's publisher URLs reach the
		// local server, which routes on the path alone.
		Environment.SetEnvironmentVariable("http_proxy", server.Url);
		Load();
	}
	
	static GameObject Grid => GameObject.Find("/UI Root/Camera/InAppAdScreen/Scrollview/Grid");
	static UITexture Icon (string button) => GameObject.Find(button).GetComponentInChildren<UITexture>();
	
	[Fact]
	public void AdScreenShowsTheServersAdsAndKeepsTheirIcons () {
		MyInAppAdManager screen = InScene<MyInAppAdManager>();
		Screens.LoadScreen(screen.gameObject);
		Assert.Equal(new[] { "7000", "7001" }, Enumerable.Range(0, 2).Select(i => Grid.transform.GetChild(i).gameObject.name));
		Assert.Equal(new[] { "2", "Trabalenguas", "Los mejores trabalenguas.\nGratis." },
			GameObject.Find("7001").GetComponentsInChildren<UILabel>().Select(label => label.text));
		Assert.Equal("http://publisher.example/icons/trabalenguas.png", Icon("7001").mainTexture.name);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "trabalenguas.png")));
		Assert.False(screen.lbl_loading.activeSelf);
		
		Click(GameObject.Find("7001"));
		Assert.Contains("Application.OpenURL: market://details?id=com.example.trabalenguas", Log);
		Assert.Equal(1, LogCount("plays click"));
		Click(screen.BackButton);
		Assert.False(screen.gameObject.activeSelf);
		
		Screens.LoadScreen(screen.gameObject);
		Assert.Equal(2, Grid.transform.childCount);
		// On reopening, the icon comes from the copy saved in the persistent folder instead of the
		// server.
		Assert.StartsWith("file:", Icon("7001").mainTexture.name);
		screen.gameObject.BroadcastMessage("OnApplicationPause", false);
		// Neither reopening nor resuming from a pause adds buttons beyond the two.
		Assert.Equal(2, Grid.transform.childCount);
	}
	
	[Fact]
	public void AdScreenAsksToCheckTheInternetWithoutItOrWhenTheServerFails () {
		MyInAppAdManager screen = InScene<MyInAppAdManager>();
		// Reachability is static, so the finally restores it for later tests even when LoadScreen
		// throws.
		Application.internetReachability = NetworkReachability.NotReachable;
		try { Screens.LoadScreen(screen.gameObject); }
		finally { Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; }
		Assert.True(screen.lbl_verifyInternet.activeSelf);
		Assert.Equal(0, Grid.transform.childCount);
		
		Screens.GoBack();
		// A port just freed has nothing listening, so the request fails the way a failing server
		// would.
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + AdServer.FreePort());
		Screens.LoadScreen(screen.gameObject);
		Assert.True(screen.lbl_verifyInternet.activeSelf);
		Assert.False(screen.lbl_loading.activeSelf);
		Assert.Equal(0, Grid.transform.childCount);
	}
}

public class FlurryTests : SceneTest {
	static MyFlurryManager Flurry => GameObject.Find("AdManager").GetComponent<MyFlurryManager>();
	
	[Fact]
	public void ReceivedAdsAreShownAndAWatchedVideoPaysCoins () {
		Load();
		Flurry.ShowBanner(MyBannerSizeEnum.Empty);
		Assert.DoesNotContain("Banner", Log);
		Flurry.ShowBanner(MyBannerSizeEnum.Banner);
		Flurry.ShowInterstitial();
		FlurryAndroidManager.endAd("Adivinanzas Chistosas - Interstitial", true);
		Flurry.PlayVideo();
		FlurryAndroidManager.endAd("Adivinanzas Chistosas - Video", false);
		Flurry.DestroyBanner();
		Assert.Contains("Flurry onStartSession", Log);
		Assert.All(new[] { "Banner", "Interstitial", "Video" }, ad => Assert.Equal(1, LogCount("Flurry displayAd: Adivinanzas Chistosas - " + ad)));
		Assert.Contains("Flurry removeAd: Adivinanzas Chistosas - Banner", Log);
		// The video was closed before its end, so only the first-run coins are there.
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME, MyPlayerPrefsManager.loadCoin());
		Flurry.PlayVideo();
		FlurryAndroidManager.endAd("Adivinanzas Chistosas - Video", true);
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME + MyGameConstants.COIN_WATCH_VIDEO, MyPlayerPrefsManager.loadCoin());
	}
	
	[Fact]
	public void WithoutAnAdEachKindGoesToTheNextNetworkAndNoneIsLeft () {
		Load();
		FlurryAndroid.setAdFill(false);
		try {
			Flurry.ShowBanner(MyBannerSizeEnum.Banner);
			Flurry.ShowInterstitial();
			Flurry.PlayVideo();
		} finally { FlurryAndroid.setAdFill(true); }
		Assert.DoesNotContain("displayAd", Log);
		Assert.Contains("no banner ad is shown", Log);
		Assert.Contains("no interstitial ad is shown", Log);
		Assert.Contains("no video ad is shown", Log);
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME, MyPlayerPrefsManager.loadCoin());
		
		// A network not in the order hands over to the first one, Flurry
		GameObject.Find("AdManager").GetComponent<MyAdNetworkSelectManager>().ShowBanner_TryAnother("other");
		Assert.Contains("Flurry displayAd: Adivinanzas Chistosas - Banner", Log);
	}
}
