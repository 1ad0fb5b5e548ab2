/*
 * Sets a label's font, material and style for the current language. Korean gets the Korean message
 * font and is shifted from its Awake position by fontSize × FONT_MESSAGE_KOREAN_Y_CHANGE. Any
 * other language gets the Latin font at the original y. The same work runs on enable and again on
 * OnLocalize.
 */
using UnityEngine;

public class MyLabel_Font_Message : MonoBehaviour {
	
	public bool Bold;
	
	/// <summary>
	/// Captured once in Awake, so repeated calls shift from the same base instead of adding up.
	/// With initialY 10 and fontSize 24, Korean gives 10 + 24 × 2 = 58, and switching back restores
	/// 10.
	/// </summary>
	private float initialY;
	
	void Awake() {
		initialY = gameObject.GetComponent<UILabel>().transform.localPosition.y;
	}
	
	void OnEnable () {
		UILabel myLbl = gameObject.GetComponent<UILabel>();
		if(Localization.language.Equals("Korean")) {			
			Font tempFont = Resources.Load(MyGameConstants.FONT_MESSAGE_KOREAN, typeof(Font)) as Font; // without extension
			Material tempMat = Resources.Load(MyGameConstants.FONT_MESSAGE_KOREAN + "/Font Material", typeof(Material)) as Material; // without extension
			myLbl.trueTypeFont = tempFont;
			myLbl.material = tempMat;
			
            if (Bold) { myLbl.fontStyle = FontStyle.Bold; }
            else { myLbl.fontStyle = FontStyle.Normal; }

			// Because of polish font
			myLbl.transform.localPosition = new Vector3(myLbl.transform.localPosition.x, initialY + myLbl.fontSize * MyGameConstants.FONT_MESSAGE_KOREAN_Y_CHANGE);
		} else {
			Font tempFont = Resources.Load(MyGameConstants.FONT_MESSAGE_LATIN, typeof(Font)) as Font; // without extension
			Material tempMat = Resources.Load(MyGameConstants.FONT_MESSAGE_LATIN + "/Font Material", typeof(Material)) as Material; // without extension
			myLbl.trueTypeFont = tempFont;
			myLbl.material = tempMat;
			
            if (Bold) { myLbl.fontStyle = FontStyle.Bold; }
            else { myLbl.fontStyle = FontStyle.Normal; }
			
			myLbl.transform.localPosition = new Vector3(myLbl.transform.localPosition.x, initialY);
		}
	}
	
	
	// This will trigger from Localization.cs -> NotifyLocalize
	void OnLocalize () {
		// Reapplies the font choice when the language changes.
		OnEnable();
	}
}
