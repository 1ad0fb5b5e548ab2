/*
 * Loads the start scene through SceneTest and checks what startup leaves behind. The first test
 * loads twice: the first run sets the starting coins and the language and creates three database
 * files, and the second run keeps the game-state file and the coins but leaves the quest file
 * empty. The second test checks category names by id.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest {
	[Fact]
	public void FirstRunGrantsCoinsAndCopiesTheDatabasesASecondRunKeepsTheGameState () {
		Load();
		string folder = Application.persistentDataPath;
		Assert.Contains("MyGameManager. End StartInterface", Log);
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME, MyPlayerPrefsManager.loadCoin());
		Assert.Equal("Spanish", PlayerPrefs.GetString("Language"));
		Assert.Equal("URI=file:" + folder + "/libgamestate.dll", MyGameConstants.DB_CONNECTION_STRING_FILE_GAMESTATE);
		Assert.All(new[] { "libquest.dll", "libgamestate.dll", "libhint.dll" }, file => Assert.True(File.Exists(Path.Combine(folder, file))));
		Assert.NotNull(GameObject.Find("/UI Root/Camera/StartScreen"));
		
		// Changes two files and the coins so the second Load shows which of them survive startup.
		File.WriteAllText(Path.Combine(folder, "libgamestate.dll"), "saved game");
		File.WriteAllText(Path.Combine(folder, "libquest.dll"), "changed questions");
		MyPlayerPrefsManager.saveCoin(250);
		Load();
		Assert.Equal("saved game", File.ReadAllText(Path.Combine(folder, "libgamestate.dll")));
		Assert.Equal("", File.ReadAllText(Path.Combine(folder, "libquest.dll")));
		Assert.Equal(250, MyPlayerPrefsManager.loadCoin());
	}
	
	[Fact]
	public void CategoryNamesLoseTheirNumberPrefix () {
		Load();
		Assert.Equal("Coches", MyGameConstants.GetCategoryName(1));
		Assert.Equal("Negocios", MyGameConstants.GetCategoryName(5));
		Assert.Equal("Internet", MyGameConstants.GetCategoryName(6));
		Assert.Equal("Todas", MyGameConstants.GetCategoryName(10));
		// The unknown id 42 gets the same name as id 10.
		Assert.Equal("Todas", MyGameConstants.GetCategoryName(42));
	}
}
