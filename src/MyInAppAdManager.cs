/*
 * Fills the in-app ad screen. Each enable, and each resume from pause, clears the old buttons and
 * checks reachability. It then posts platform and language to IN_APP_AD_URL and builds buttons
 * from the reply. The reply is split on '|' and read in groups of four fields: name, description,
 * icon and URL. Clicking a button opens its URL; Back closes the screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MyInAppAdManager : MonoBehaviour {
	public GameObject LblAdOrder_Prefab;
	public GameObject lbl_verifyInternet;
	public GameObject lbl_loading;

	public GameObject BackButton;
	
	void Awake() {
		if(BackButton != null) {
			UIEventListener.Get(BackButton).onClick = BackButtonOnClick;
		}
	}
	
	void OnEnable() {
		// Stops any earlier load first, so a reply from a previous enable cannot add buttons after
		// the grid is cleared.
		StopAllCoroutines();
		DestroyInAppAdButtons();
		if(IsThereInternetConnection()) {
			lbl_verifyInternet.SetActive(false);
			lbl_loading.SetActive(true);
			StartCoroutine(loadAdsNew());
		}
		else {
			lbl_verifyInternet.SetActive(true);
			lbl_loading.SetActive(false);
		}
	}
	
	/// <summary>
	/// On resume it reruns OnEnable, which reloads the whole list.
	/// </summary>
	void OnApplicationPause(bool pause) {
		if(!pause)
			OnEnable();
	}
	
	/// <summary>
	/// Always takes child 0, so the loop ends only if each destroy call removes the child from the
	/// grid at once.
	/// </summary>
	void DestroyInAppAdButtons() {
		GameObject tempTopGrid = GameObject.Find("/UI Root/Camera/InAppAdScreen/Scrollview/Grid");
		while(tempTopGrid.transform.childCount > 0) {
			NGUITools.Destroy(tempTopGrid.transform.GetChild(0).gameObject);
		}
		tempTopGrid.GetComponent<UIGrid>().Reposition();
	}
	
	void BackButtonOnClick(GameObject receivedObj) {
		// Play Sound Click
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		GameObject.Find("GameManager").GetComponent<MyScreensLoader>().GoBack();
	}
	
	/// <summary>
	/// The loading label is hidden on both outcomes; an error shows the connection message instead
	/// of buttons.
	/// </summary>
	IEnumerator loadAdsNew(){
		WWWForm form = new WWWForm();
		form.AddField("platform", MyGameConstants.IN_APP_AD_PLATFORM);
		form.AddField("language", Localization.language);
		WWW InAppAdData = new WWW(MyGameConstants.IN_APP_AD_URL, form);
		yield return InAppAdData;
		
		lbl_loading.SetActive(false);
		if (InAppAdData.error != null){
			Debug.Log(InAppAdData.error);
			lbl_verifyInternet.SetActive(true);
		}else{
			showAd(InAppAdData.text);
		}
	}
	
	/// <summary>
	/// The button count is the field count divided by four. For example, "A|B|C|D|E|F|G|H" gives 8
	/// / 4 = 2 buttons, named "7000" and "7001" with order labels "1" and "2". Leftover fields
	/// beyond a full group of four are ignored. Every "&lt;br&gt;" in a description becomes a
	/// newline.
	/// </summary>
	void showAd(string adString){
		GameObject tempTopGrid = GameObject.Find("/UI Root/Camera/InAppAdScreen/Scrollview/Grid");
		string[] allAds = adString.Split('|');
		int numberAds = allAds.Length/4;
		for(int i=0; i<numberAds; i++) {
			// Create new button
			GameObject child 									= NGUITools.AddChild(tempTopGrid, LblAdOrder_Prefab);
			child.name 											= (MyGameConstants.PREFIX_IN_APP_AD_ID + i).ToString();
			MyInAppAdButtonManager myInAppAdButtonManager 		= child.GetComponent<MyInAppAdButtonManager>();
			myInAppAdButtonManager.appOrder 					= (i+1).ToString();
			myInAppAdButtonManager.appName 						= allAds[(4*i)];
            myInAppAdButtonManager.appDescription				= allAds[(4 * i) + 1].Replace("<br>", "\n");
			myInAppAdButtonManager.appIcon 						= allAds[(4*i)+2];
			myInAppAdButtonManager.appURL 						= allAds[(4*i)+3];
			UIEventListener.Get(child).onClick 					= AdButtonOnClick;
		}
		// Rearrange first
		tempTopGrid.GetComponent<UIGrid>().Reposition();
		// Reset Scrollview's value by default
		GameObject scrollView = GameObject.Find("/UI Root/Camera/InAppAdScreen/Scrollview");
		// Resets the scroll bar to 0 after the grid is laid out.
		scrollView.GetComponent<UIScrollBar>().value = 0;
	}
	
	/// <summary>
	/// Reads the URL from the clicked button's own component.
	/// </summary>
	void AdButtonOnClick(GameObject ReceivedGO) {
		// Play Sound Click
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		
		Application.OpenURL(ReceivedGO.GetComponent<MyInAppAdButtonManager>().appURL);
	}
	
	/// <summary>
	/// Reports only whether a network is available, not whether the server answers; server failures
	/// reach the error branch of loadAdsNew.
	/// </summary>
	bool IsThereInternetConnection() {
		if(Application.internetReachability != NetworkReachability.NotReachable) {
			return true;
		} else {
			return false;
		}
	}
}
