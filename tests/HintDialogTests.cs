using UnityEngine;
using Xunit;

public class HintDialogTests : SceneTest {
	[Fact]
	public void DialogShowsItsHintAndAnswersOkOrCancelOnce () {
		Load();
		MyHintDialogBoxManager dialog = InScene<MyHintDialogBoxManager>();
		bool? answer = null;
		// The delegate records each answer; null means no answer came.
		dialog.dialogBoxDelegate = response => answer = response;
		Screens.LoadScreen(dialog.gameObject);
		foreach (MyHintEnum type in new[] { MyHintEnum.HINT_SOLVE_QUESTION, MyHintEnum.HINT_SHOW_LETTER, MyHintEnum.HINT_REMOVE_LETTER }) {
			dialog.HintType = type;
			Assert.Equal(new[] { type == MyHintEnum.HINT_SOLVE_QUESTION, type == MyHintEnum.HINT_SHOW_LETTER, type == MyHintEnum.HINT_REMOVE_LETTER },
				new[] { dialog.SolveHintIcon.enabled, dialog.ShowLetterHintIcon.enabled, dialog.RemoveLetterHintIcon.enabled });
		}
		dialog.TitleText = "Pista";
		dialog.MessageText = "¿Quitar una letra?";
		Assert.Equal("Pista", dialog.UILabelTitle.text);
		Assert.Equal("¿Quitar una letra?", dialog.UILabelMessage.text);
		
		Click(dialog.OkButton);
		Assert.True(answer);
		Assert.False(dialog.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("/UI Root/Camera/StartScreen"));
		Assert.Equal(1, LogCount("AudioSource on SoundManager plays click"));
		answer = null;
		// Called directly because the closed dialog is inactive and a broadcast click would not
		// reach it; the null answer shows the dialog answers only once per opening.
		UIEventListener.Get(dialog.OkButton).onClick(dialog.OkButton);
		Assert.Null(answer);
		
		Screens.LoadScreen(dialog.gameObject);
		Click(dialog.CancelButton);
		Assert.False(answer);
		Assert.False(dialog.gameObject.activeSelf);
		answer = null;
		UIEventListener.Get(dialog.CancelButton).onClick(dialog.CancelButton);
		Assert.Null(answer);
		Assert.Equal(2, LogCount("plays click"));
		
		Screens.GoBack();
		Assert.NotNull(GameObject.Find("/UI Root/Camera/StartScreen"));
	}
	
	[Fact]
	public void MessageFontFollowsTheLanguage () {
		// The scene is built by hand so a second root label joins it before Scene.Load.
		Example.BuildScene();
		GameObject koreanOnly = new GameObject("KoreanOnlyLabel");
		UILabel koreanOnlyLabel = koreanOnly.AddComponent<UILabel>();
		koreanOnly.AddComponent<MyLabel_Font_Message_Only_Korean>();
		Scene.Load();
		MyHintDialogBoxManager dialog = InScene<MyHintDialogBoxManager>();
		UILabel label = dialog.UILabelMessage;
		float y = label.transform.localPosition.y;
		// Set while the dialog is still inactive, before its message label has woken.
		label.gameObject.GetComponent<MyLabel_Font_Message>().Bold = true;
		Screens.LoadScreen(dialog.gameObject);
		AssertFont(label, "Fonts/MICROSS", y);
		Assert.Equal(FontStyle.Bold, label.fontStyle);
		
		Localization.language = "Korean";
		// Korean moves the label by its font size times the constant; Spanish then returns it to
		// the starting y.
		AssertFont(label, "Fonts/HMKMG", y + label.fontSize * MyGameConstants.FONT_MESSAGE_KOREAN_Y_CHANGE);
		Localization.language = "Spanish";
		AssertFont(label, "Fonts/MICROSS", y);
		Assert.Equal("Fonts/HMKMG", koreanOnlyLabel.trueTypeFont.name);
		Assert.Equal(FontStyle.Normal, koreanOnlyLabel.fontStyle);
	}
	
	/// <summary>
	/// Resources.Load names an asset by its path, so a font's name is its path and its material's
	/// is that path plus /Font Material.
	/// </summary>
	static void AssertFont (UILabel label, string font, float y) {
		Assert.Equal(font, label.trueTypeFont.name);
		Assert.Equal(font + "/Font Material", label.material.name);
		Assert.Equal(y, label.transform.localPosition.y);
	}
}
