/*
 * Static wrappers over PlayerPrefs for the first-time flag, the coin count and the language; unset
 * ints load as 0.
 */
using UnityEngine;

public class MyPlayerPrefsManager {
	
	public static int loadZeroIfFirstTime() {
		return PlayerPrefs.GetInt("ZeroIfFirstTime", 0);
	}
	
	public static void saveZeroIfFirstTime(int value) {
		PlayerPrefs.SetInt("ZeroIfFirstTime", value);
	}
	
	public static int loadCoin() {
		return PlayerPrefs.GetInt("Coin", 0);
	}
	
	public static void saveCoin(int coin) {
		PlayerPrefs.SetInt("Coin", coin);
	}
	
	public static void saveLanguage(string language) {
		PlayerPrefs.SetString("Language", language);
	}
}
