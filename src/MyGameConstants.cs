/*
 * Holds the app-wide settings read across the game: ad network identifiers and endpoints, coin
 * pack ids, amounts and default prices, coin rewards and hint costs, screen and language switches,
 * font resource paths, grid name prefixes, and database file names. Most members are const. The
 * static fields can be reassigned at run time. The three connection strings stay null until
 * MyGameManager.Start builds them. GetCategoryName turns a category id into a localized display
 * name.
 */
using UnityEngine;

public class MyGameConstants {
	/// <summary>
	/// Feeds VUNGLE_APP_ID and both store URLs below, so changing it changes all three.
	/// </summary>
	public const string APP_BUNDLE_NAME = "com.dratavan.adivinanzaschistosas";
	
	public const int MAX_VIDEO_PLAY_PER_DAY = 5;
	
	// Vungle
	public const string VUNGLE_APP_ID = APP_BUNDLE_NAME;	// Vungle App ID equal to bundle id
	
	// Flurry
	public const string FLURRY_APP_API_KEY = "YOUR_FLURRY_API_KEY";
	/// <summary>
	/// MyFlurryManager compares each callback's adSpace to these names with Equals. They must match
	/// the configured spaces exactly and differ from each other, or callbacks fall through to the
	/// wrong branch or to none.
	/// </summary>
	public const string FLURRY_ID_BANNER = "Adivinanzas Chistosas - Banner";
	public const string FLURRY_ID_INTERSTITIAL = "Adivinanzas Chistosas - Interstitial";
	public const string FLURRY_ID_VIDEO = "Adivinanzas Chistosas - Video";
	
	// InMobi
	public const string INMOBI_ID = "YOUR_INMOBI_ID";

	// AdMob
	public const string ADMOB_ID_BANNER_ANDROID = "YOUR_ADMOB_BANNER_ID";
	public const string ADMOB_ID_INTERSTITIAL_ANDROID = "YOUR_ADMOB_INTERSTITIAL_ID";
	public const string ADMOB_TEST_DEVICE = "YOUR_ADMOB_TEST_DEVICE";
	public const int ADMOB_NUMBER_SCREENS_FOR_INTERSTITIAL = 50;	// Inverval for ActionScreen
	
	public const string AD_NETWORK_SELECT_URL = "http://publisher.example/select_ad_network_v2.php";
	public const string IN_APP_AD_URL = "http://publisher.example/in_app_ad.php";
	/// <summary>
	/// Posted as the "platform" form field, together with the current language, by
	/// MyInAppAdManager.loadAdsNew.
	/// </summary>
	public const string IN_APP_AD_PLATFORM = "1";
	
	//TapJoy
	public const string TAPJOY_APPID = "YOUR_TAPJOY_APP_ID";
	public const string TAPJOY_SECRETKEY = "YOUR_TAPJOY_SECRET_KEY";
	
	//AdColony
	public const string ADCOLONY_CLIENT_OPTIONS = "version:1.00,store:google";
	public const string ADCOLONY_APPID = "YOUR_ADCOLONY_APP_ID";
	public const string ADCOLONY_ZONEID = "YOUR_ADCOLONY_ZONE_ID";

	
	public const string GOOGLE_PLAY_SECRET = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

    public const string COIN_PACK1_ID = "coinpack1";
    public const string COIN_PACK2_ID = "coinpack2";
    public const string COIN_PACK3_ID = "coinpack3";
    public const string COIN_PACK4_ID = "coinpack4";
    public const string COIN_PACK5_ID = "coinpack5";

    /// <summary>
    /// These pack amounts are static, not const, so they can be changed at run time.
    /// </summary>
    public static int COIN_PACK1_COIN_AMOUNT = 1000;
    public static int COIN_PACK2_COIN_AMOUNT = 2500;
    public static int COIN_PACK3_COIN_AMOUNT = 7500;
    public static int COIN_PACK4_COIN_AMOUNT = 20000;
    public static int COIN_PACK5_COIN_AMOUNT = 50000;

    /// <summary>
    /// Price strings shown by default; they are static and can be replaced at run time.
    /// </summary>
    public static string COIN_PACK1_DEFAULT_PRICE = "$0.99";
    public static string COIN_PACK2_DEFAULT_PRICE = "$1.99";
    public static string COIN_PACK3_DEFAULT_PRICE = "$4.99";
    public static string COIN_PACK4_DEFAULT_PRICE = "$9.99";
    public static string COIN_PACK5_DEFAULT_PRICE = "$19.99";

    /// <summary>
    /// MyGameManager saves this as the coin balance on the first launch only.
    /// </summary>
    public const int COIN_FIRST_TIME = 1000;

    public const int COIN_FREE_PER_DAY = 30;

    public const int COIN_SOLVE_LEVEL = 30;
    public const int COIN_SOLVE_STAGE = 100;
    public const int COIN_SOLVE_CATEGORY = 100;


    public const int COIN_HINT_SHOW_LETTER = 200;
    public const int COIN_HINT_REMOVE_LETTER = 50;
    public const int COIN_HINT_SOLVE_QUESTION = 300;

    public const int COIN_FACEBOOK_APP_SHARE = 250;
    public const int COIN_FACEBOOK_LIKE_US = 250;
    public const int COIN_RATE_APP = 250;

    public const int COIN_WATCH_VIDEO = 30;

    public const string APP_MARKET_URL = "market://details?id=" + APP_BUNDLE_NAME;
    public const string APP_WEB_URL = "http://play.google.com/store/apps/details?id=" + APP_BUNDLE_NAME;
    public const string COMPANY_NAME = "Sample Studio";
    public const string COMPANY_URL = "www.publisher.example";
    public const string WEBSITE_URL = "market://search?q=pub:Sample+Studio";
    public const string FACEBOOK_PAGE_URL = "http://www.facebook.com/samplestudio";
    public const string FACEBOOK_MARKET_URL = "fb://page/YOUR_FACEBOOK_PAGE_ID";
    
    // Control Main Screens
	public const bool USE_CHOOSE_CATEGORY = false;
    public const bool USE_CHOOSE_STAGE = true;
    public const bool USE_CHOOSE_LEVEL = true;
    public const bool USE_IMAGE_IN_LEVEL_BUTTON = false;

    // Localization
	public const bool ONLY_USE_DEFAULT_LANGUAGE = true;
    
    // First Language when Application is installed.
    public const string DEFAULT_LANGUAGE = "Spanish";	// "Korean", "Spanish", "English", "German", "French", "Russian", "Indonesian", "Portuguese", "Italian"

    // Supported Languages
    // **Must be EXACTLY as the Localization Language (Right click on Localization.cs then Fine Reference and find it)
    public static string[] AVAILABLE_LANGUAGES = { "Spanish" };
    
    // Connection String for SQLite
    public static string DB_CONNECTION_STRING_FILE_QUESTION;
    /// <summary>
    /// This and the two neighbouring connection strings are null until MyGameManager.Start sets
    /// each to "URI=file:" plus persistentDataPath, "/" and the file name below.
    /// </summary>
    public static string DB_CONNECTION_STRING_FILE_GAMESTATE;
    public static string DB_CONNECTION_STRING_FILE_HINT;
    
    // File Name
    public static string FILE_QUESTION_NAME 	= "libquest.dll";
    /// <summary>
    /// These files are copied from StreamingAssets into persistentDataPath at startup. The question
    /// file is overwritten on every start; the game state and hint files are copied only when
    /// missing.
    /// </summary>
    public static string FILE_GAMESTATE_NAME 	= "libgamestate.dll";
    public static string FILE_HINT_NAME 		= "libhint.dll";
    
    public const bool SUPPORT_KOREAN = false;

    // Some Font Variables
    public static string FONT_TITLE_KOREAN 		= "Fonts/Americano_bold_korean";
    /// <summary>
    /// These are Resources paths without extension. The matching material is loaded from the same
    /// path plus "/Font Material".
    /// </summary>
    public static string FONT_TITLE_LATIN 		= "Fonts/Cabin-Bold-TTF";
    public static string FONT_MESSAGE_LATIN 	= "Fonts/MICROSS";
    public static string FONT_MESSAGE_KOREAN 	= "Fonts/HMKMG";
    public static string FONT_OTHER_LATIN 		= "Fonts/Broadway_latin";
    public static string FONT_OTHER_KOREAN 		= "Fonts/Americano_bold_korean";

    /// <summary>
    /// Multiplied by the label's fontSize and added to its starting y. For example, fontSize 20
    /// gives 20 × 2 = 40 units of shift.
    /// </summary>
    public static float FONT_TITLE_KOREAN_Y_CHANGE = 2f;
    public static float FONT_MESSAGE_KOREAN_Y_CHANGE = 2f;
    public static float FONT_OTHER_KOREAN_Y_CHANGE = 2f;
	
	// Control the name of the button in grid
	public const int PREFIX_ANSWER_ID = 1000;
    /// <summary>
    /// Each prefix is added to an index to form a GameObject name. The ranges sit 1000 apart, so an
    /// index of 1000 or more would reach the next prefix.
    /// </summary>
    public const int PREFIX_OPTION_ID = 2000;
    public const int PREFIX_OPTION_BACK_ID = 3000;
    public const int PREFIX_ANSWER_BLANK_SPACE_ID = 4000;
    public const int PREFIX_STAGE_BUTTON_ID = 5000;
    public const int PREFIX_LEVEL_BUTTON_ID = 6000;
    /// <summary>
    /// The in-app ad list names its buttons with this prefix; the third button, index 2, is named
    /// "7002".
    /// </summary>
    public const int PREFIX_IN_APP_AD_ID = 7000;
	
	/// <summary>
	/// Ids 1 to 7 look up a localization key and remove every occurrence of the given "n. " number
	/// text from the result. Id 10 and any other id return the unprefixed CategoryAll text.
	/// </summary>
	public static string GetCategoryName(int categoryId) {
		switch (categoryId)
        {
			case 1: return Localization.Get("CategoryCars").Replace("1. ", string.Empty);
			case 2: return Localization.Get("CategoryFashion").Replace("2. ", string.Empty);
			case 3: return Localization.Get("CategoryFood").Replace("3. ", string.Empty);
			case 4: return Localization.Get("CategoryEntertainment").Replace("4. ", string.Empty);
			case 5: return Localization.Get("CategoryBusiness").Replace("6. ", string.Empty);
			case 6: return Localization.Get("CategoryInternet").Replace("5. ", string.Empty);
			case 7: return Localization.Get("CategoryOrganizations").Replace("7. ", string.Empty);
			case 10: return Localization.Get("CategoryAll");
			default: return Localization.Get("CategoryAll");
        }
	}
}
