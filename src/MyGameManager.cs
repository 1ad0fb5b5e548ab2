/*
 * Prepares saved data and then starts the UI. It grants the starting coins once and builds the
 * three database connection strings. It copies the database files into persistentDataPath and
 * forces the default language. Only after these steps does it call StartInterface on the
 * GameObject named "GameManager", so paths, files and language are all in place first.
 */
using UnityEngine;
using System.IO;

[RequireComponent(typeof(MyScreensLoader))]
public class MyGameManager : MonoBehaviour {
    
	void Start () {

        // Coins are saved before the flag. If the app stops between the two saves, the next launch
        // still reads 0 and grants the coins again.
        if (MyPlayerPrefsManager.loadZeroIfFirstTime() == 0)
        {
            MyPlayerPrefsManager.saveCoin(MyGameConstants.COIN_FIRST_TIME);
            MyPlayerPrefsManager.saveZeroIfFirstTime(1);
        }
        
		// Set connection string for file
        MyGameConstants.DB_CONNECTION_STRING_FILE_QUESTION = "URI=file:" + Application.persistentDataPath + "/" + MyGameConstants.FILE_QUESTION_NAME;
        MyGameConstants.DB_CONNECTION_STRING_FILE_GAMESTATE = "URI=file:" + Application.persistentDataPath + "/" + MyGameConstants.FILE_GAMESTATE_NAME;
        MyGameConstants.DB_CONNECTION_STRING_FILE_HINT = "URI=file:" + Application.persistentDataPath + "/" + MyGameConstants.FILE_HINT_NAME;
        
        // Check if file is on device and isn't modify;
        CopyFile(MyGameConstants.FILE_QUESTION_NAME);
        // Existing game state and hint files are kept, unlike the question file above, which is
        // replaced on every start.
        CopyFileIfNoFile(MyGameConstants.FILE_GAMESTATE_NAME);
        CopyFileIfNoFile(MyGameConstants.FILE_HINT_NAME);

        // Runs on every start, so any previously saved language is overwritten with
        // DEFAULT_LANGUAGE.
        Localization.language = MyGameConstants.DEFAULT_LANGUAGE;
        MyPlayerPrefsManager.saveLanguage(MyGameConstants.DEFAULT_LANGUAGE);
            
        Debug.Log("MyGameManager. End SetLanguage. Time:" + Time.realtimeSinceStartup);
        
        Debug.Log("MyGameManager. Start StartInterface. Time:" + Time.realtimeSinceStartup);
		// Find returns null when no object has this name, and GetComponent then throws.
		GameObject.Find("GameManager").GetComponent<MyScreensLoader>().StartInterface();
		Debug.Log("MyGameManager. End StartInterface. Time:" + Time.realtimeSinceStartup);
	}


    public void CopyFileIfNoFile(string filename)
    {
        // Copy the file to persistent folder if not on device
        if (System.IO.File.Exists(Application.persistentDataPath + "/" + filename) == false)
        {
            WWW www = new WWW(Application.streamingAssetsPath + "/" + filename);
            // Spins until the read finishes, blocking the caller and the frame for the whole read.
            while (!www.isDone) { }

            // Write Data
            System.IO.File.WriteAllBytes(Application.persistentDataPath + "/" + filename, www.bytes);
        }
    }

    /// <summary>
    /// Same read as CopyFileIfNoFile, but it writes without checking, replacing any file already
    /// there.
    /// </summary>
    public void CopyFile(string filename)
    {        
        // Copy the file to persistent folder. Always
        WWW www = new WWW(Application.streamingAssetsPath + "/" + filename);
        while (!www.isDone) { }

        // Write Data
        System.IO.File.WriteAllBytes(Application.persistentDataPath + "/" + filename, www.bytes);
    }
}
