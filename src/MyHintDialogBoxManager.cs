/*
 * Runs a hint confirmation dialog. The HintType setter shows one icon matching the hint kind.
 * TitleText and MessageText push their strings into the labels. OK and Cancel both play a click,
 * close the dialog through MyScreensLoader.GoBack, and then report true or false to
 * dialogBoxDelegate. clickDisabled lets only one button press through per enable.
 */
using UnityEngine;

public class MyHintDialogBoxManager : MonoBehaviour {
	
	// To identify hint type
	// 1. HINT_SOLVE_QUESTION
	// 2. HINT_SHOW_LETTER
	// 3. HINT_REMOVE_LETTER
	public UISprite SolveHintIcon;
	public UISprite ShowLetterHintIcon;
	public UISprite RemoveLetterHintIcon;
	/// <summary>
	/// A value outside the three handled cases is stored but leaves the icons as they were.
	/// </summary>
	private MyHintEnum _HintType;

	public GameObject OkButton;
	public GameObject CancelButton;
	
	// Title Text
	public UILabel UILabelTitle;
	private string _TitleText;
	
	// Message Text
	public UILabel UILabelMessage;
	private string _MessageText;
	
	public delegate void DialogBoxResultDelegate(bool response);
	/// <summary>
	/// Set by the caller before showing the dialog. It is invoked after GoBack and skipped when
	/// null.
	/// </summary>
	public DialogBoxResultDelegate dialogBoxDelegate;
	
	/// <summary>
	/// True from Awake until OnEnable, and set again by the first click. Further taps are ignored
	/// until the dialog is enabled again.
	/// </summary>
	private bool clickDisabled;
	
	/// <summary>
	/// The setter needs all three sprites assigned; a null one throws when its enabled flag is set.
	/// </summary>
	public MyHintEnum HintType
	{
		set {
			_HintType = value;
			
			switch (_HintType)
			{
				case MyHintEnum.HINT_SOLVE_QUESTION: 
					SolveHintIcon.enabled = true;
					ShowLetterHintIcon.enabled = false;
					RemoveLetterHintIcon.enabled = false;
				break;
				
				case MyHintEnum.HINT_SHOW_LETTER: 
					SolveHintIcon.enabled = false;
					ShowLetterHintIcon.enabled = true;
					RemoveLetterHintIcon.enabled = false;
				break;
				
				case MyHintEnum.HINT_REMOVE_LETTER: 
					SolveHintIcon.enabled = false;
					ShowLetterHintIcon.enabled = false;
					RemoveLetterHintIcon.enabled = true;
				break;
			}
			
			
		} get {
			return _HintType;
		}	
	}
	
	public string TitleText
	{
		set {
			_TitleText = value;
			UILabelTitle.text = _TitleText;
		} get {
			return _TitleText;
		}	
	}
	
	public string MessageText
	{
		set {
			_MessageText = value;
			UILabelMessage.text = _MessageText;
		} get {
			return _MessageText;
		}	
	}
	
	/// <summary>
	/// onClick is assigned rather than added to, which replaces any listener already on those
	/// buttons.
	/// </summary>
	void Awake() {
		clickDisabled = true;
		if(OkButton != null) {
			UIEventListener.Get(OkButton).onClick =  OkButtonOnClick;
		}
		
		if(CancelButton != null) {
			UIEventListener.Get(CancelButton).onClick = CancelButtonOnClick;
		}
		
	}
	
	void OnEnable() {
		clickDisabled = false;
	}
	/// <summary>
	/// The delegate runs only after GoBack has been called.
	/// </summary>
	void OkButtonOnClick(GameObject go)
	{
		// Don't allow redundant message
		if(clickDisabled) { return; }
		clickDisabled = true;
		
		// Play Sound Click
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		GameObject.Find("GameManager").GetComponent<MyScreensLoader>().GoBack();
		
		if(dialogBoxDelegate != null) {
			dialogBoxDelegate(true);
		}
	}
	
	/// <summary>
	/// Mirrors OkButtonOnClick but reports false.
	/// </summary>
	void CancelButtonOnClick(GameObject go)
	{
		// Don't allow redundant message
		if(clickDisabled) { return; }
		clickDisabled = true;
		
		// Play Sound Click
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		GameObject.Find("GameManager").GetComponent<MyScreensLoader>().GoBack();
		
		if(dialogBoxDelegate != null) {
			dialogBoxDelegate(false);
		}
	}
}
