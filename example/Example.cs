// The start: does the host's part and no more. Builds the game's scene, loads it (Awake, OnEnable,
// Start) and exits.
using UnityEngine;

public static class Example {
	/// <summary>
	/// Builds before loading: a GameObject made after Scene.Load unloads the scene, and only Load
	/// sends Awake, OnEnable and Start to the active objects.
	/// </summary>
	public static void Main () {
		BuildScene();
		Scene.Load();
	}
	
	// The scene, with the names the scripts look up and the fields an inspector would set
	public static void BuildScene () {
		GameObject gameManager = new GameObject("GameManager");
		gameManager.AddComponent<MyGameManager>();
		
		GameObject soundManager = new GameObject("SoundManager");
		soundManager.AddComponent<AudioSource>();
		// Named click so tests can count the "plays click" lines in the log.
		soundManager.AddComponent<MySoundManager>().SoundClick = new AudioClip { name = "click" };
		
		GameObject adManager = new GameObject("AdManager");
		adManager.AddComponent<MyAdNetworkSelectManager>();
		MyFlurryManager flurryManager = adManager.AddComponent<MyFlurryManager>();
		// The select and video managers find Flurry through GetComponent on their own object, so
		// all three components must share AdManager.
		flurryManager.AdNetworkSelectManager = adManager;
		flurryManager.VideoAdManager = adManager.AddComponent<MyVideoAdManager>();
		
		GameObject camera = Child(new GameObject("UI Root"), "Camera");
		gameManager.GetComponent<MyScreensLoader>().StartScreen = Child(camera, "StartScreen");
		
		// The ad button prefab, kept inactive
		GameObject adButton = new GameObject("AdButton");
		adButton.AddComponent<MyInAppAdButtonManager>();
		// Children keep creation order, and the tests read these labels in that order: order,
		// name, description.
		Child(adButton, "Order").AddComponent<UILabel>();
		Child(adButton, "Name").AddComponent<UILabel>();
		Child(adButton, "Description").AddComponent<UILabel>();
		Child(adButton, "Icon").AddComponent<UITexture>();
		// An inactive root outside UI Root: Find skips it, it never wakes, and NGUITools.AddChild
		// activates each clone.
		adButton.SetActive(false);
		
		GameObject inAppAdScreen = Child(camera, "InAppAdScreen");
		GameObject scrollview = Child(inAppAdScreen, "Scrollview");
		scrollview.AddComponent<UIScrollBar>();
		Child(scrollview, "Grid").AddComponent<UIGrid>();
		MyInAppAdManager inAppAdManager = inAppAdScreen.AddComponent<MyInAppAdManager>();
		inAppAdManager.LblAdOrder_Prefab = adButton;
		inAppAdManager.BackButton = Child(inAppAdScreen, "BackButton");
		inAppAdManager.lbl_verifyInternet = Child(inAppAdScreen, "lbl_verifyInternet");
		inAppAdManager.lbl_loading = Child(inAppAdScreen, "lbl_loading");
		// Inactive before Scene.Load, so its components first wake when LoadScreen activates it.
		inAppAdScreen.SetActive(false);
		
		GameObject hintDialogBox = Child(camera, "HintDialogBox");
		MyHintDialogBoxManager hintDialogBoxManager = hintDialogBox.AddComponent<MyHintDialogBoxManager>();
		hintDialogBoxManager.SolveHintIcon = Child(hintDialogBox, "SolveHintIcon").AddComponent<UISprite>();
		hintDialogBoxManager.ShowLetterHintIcon = Child(hintDialogBox, "ShowLetterHintIcon").AddComponent<UISprite>();
		hintDialogBoxManager.RemoveLetterHintIcon = Child(hintDialogBox, "RemoveLetterHintIcon").AddComponent<UISprite>();
		hintDialogBoxManager.OkButton = Child(hintDialogBox, "OkButton");
		hintDialogBoxManager.CancelButton = Child(hintDialogBox, "CancelButton");
		hintDialogBoxManager.UILabelTitle = Child(hintDialogBox, "Title").AddComponent<UILabel>();
		GameObject message = Child(hintDialogBox, "Message");
		// A nonzero y lets the font test tell a restored position from a reset to zero.
		message.transform.localPosition = new Vector3(0, 40);
		hintDialogBoxManager.UILabelMessage = message.AddComponent<UILabel>();
		message.AddComponent<MyLabel_Font_Message>();
		hintDialogBox.SetActive(false);
	}
	
	/// <summary>
	/// Starts as a root and then moves under the parent, after its earlier siblings; usable only
	/// before Scene.Load, since a new object made afterwards unloads the scene.
	/// </summary>
	static GameObject Child (GameObject parent, string name) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
