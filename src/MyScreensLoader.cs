using UnityEngine;
using System.Collections.Generic;

public class MyScreensLoader : MonoBehaviour {
	public GameObject StartScreen;
	
	// Open screens, the top one last opened
	private Stack<GameObject> screens = new Stack<GameObject>();
	
	public void StartInterface () {
		LoadScreen(StartScreen);
	}
	
	public void LoadScreen (GameObject screen) {
		screens.Push(screen);
		screen.SetActive(true);
	}
	
	// Close the top screen; the start screen stays
	public void GoBack () {
		if(screens.Count > 1) {
			screens.Pop().SetActive(false);
		}
	}
}
