/*
 * Drives the scenes that follow a won level through AfterLevelScene and checks where each exit
 * leads: which scene loads next, how Selec_Level._levelGameplay moves, what the unlock screens
 * show, and what the shop's reload of the saves finds. Each scene change needs an Engine.Frame
 * before its result can be checked. The unlock texts, sound and time scale are checked only after
 * a second frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AfterLevelTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test begins from Host.Reset and a first
	/// start, with the after-level builders hooked to scene loads.
	/// </summary>
	public AfterLevelTests() { AfterLevelScene.Start(); }

	/// <summary>
	/// Reads the Text on a named part of the unlock panel's Background.
	/// </summary>
	static string Text(string part) { return AfterLevelScene.Panel(part).GetComponent<Text>().text; }

	/// <summary>
	/// Uses activeSelf, so an icon counts as shown even while the panel above it is hidden.
	/// </summary>
	static bool Shown(string part) { return AfterLevelScene.Panel(part).activeSelf; }

	[Fact]
	public void WonLevelUnlocksAWeaponShowsItAndTheShopOwnsItAtTheNextLevel()
	{
		// World1 level 7 is won with 2000 coins already credited. This snapshot is the total the
		// shop must still report after its next load.
		Gameplay_Button button = AfterLevelScene.WonLevel("World1", 7);
		int coins = Shop_MainCode._CoinOfUser;
		// Gun 1 starts unowned ("0"), so winning this level is what unlocks it.
		Assert.Equal("0", Shop_MainCode.Dic_Weapon_Gun["LevelSung_1"]);

		button.Function_SHOPNextLevel();
		Engine.Frame(0.1f);
		// Level 7's exit goes to NewWeapon instead of the shop, and the level number is not
		// advanced yet.
		Assert.Equal("NewWeapon", Application.loadedLevelName);
		Assert.Equal(7f, Selec_Level._levelGameplay);
		// The 12.9 s left on the gift timer is saved as whole seconds.
		Assert.Equal(12, PlayerPrefs.GetInt("TimeGift"));
		// The second frame runs the NewWeapon scene built by AfterLevelScene.NewWeapon, which
		// resets the time scale and sets the sound and texts.
		Engine.Frame(0.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("_soundUnlockWeapon", Host.Sound.lastPlayed.name);
		Assert.Equal("vance's 9mm", Text("TextNameWeapon"));
		Assert.Equal("UNLOCKED", Text("TextUnlock"));
		Assert.Equal("Gun0", AfterLevelScene.Panel("IconGun").GetComponent<Image>().sprite.name);
		// Only the icon for the unlocked weapon's category is shown.
		Assert.True(Shown("IconCharacter_gun") && !Shown("IconCharacter_canon") && !Shown("IconCharacter_exploition"));

		// Leaving for the shop advances the level to 8 and marks gun 1 owned. The reloaded coins
		// match the snapshot, so the winnings were saved.
		GameObject.Find("Code").GetComponent<UnlockWeapon_MainCode>().Function_GoShop();
		Engine.Frame(0.1f);
		Assert.Equal("Shop", Application.loadedLevelName);
		Assert.Equal(8f, Selec_Level._levelGameplay);
		Assert.Equal("1", Shop_MainCode.Dic_Weapon_Gun["LevelSung_1"]);
		Assert.Equal(coins, Shop_MainCode._CoinOfUser);
	}

	[Fact]
	public void PlainOrOwnedLevelsGoOnByOneAndOpenSceneKeepsTheLevel()
	{
		// A level with nothing to unlock skips NewWeapon and goes on to level 4.
		AfterLevelScene.WonLevel("World1", 3).Function_NextLevel("Gameplay");
		Engine.Frame(0.1f);
		Assert.Equal("Gameplay", Application.loadedLevelName);
		Assert.Equal(4f, Selec_Level._levelGameplay);

		// Gun 1 is set to "2" and saved, so level 7 has nothing new to unlock. SHOPNextLevel then
		// goes straight to the shop and keeps "2" instead of writing "1".
		Shop_MainCode.Dic_Weapon_Gun["LevelSung_1"] = "2";
		Shop_MainCode.Function_LoadDataXml_GunSystem("save");
		AfterLevelScene.WonLevel("World1", 7).Function_SHOPNextLevel();
		Engine.Frame(0.1f);
		Assert.Equal("Shop", Application.loadedLevelName);
		Assert.Equal(8f, Selec_Level._levelGameplay);
		Assert.Equal("2", Shop_MainCode.Dic_Weapon_Gun["LevelSung_1"]);

		Gameplay_Button button = AfterLevelScene.WonLevel("World1", 9);
		int coins = Shop_MainCode._CoinOfUser;
		// OpenScene sets the time scale back to 1 at once, before any frame. It also keeps level 9
		// and saves the gift timer, and the shop reload shows the coins were saved.
		button.Function_OpenScene("Menu");
		Assert.Equal(1f, Time.timeScale);
		Engine.Frame(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(9f, Selec_Level._levelGameplay);
		Assert.Equal(12, PlayerPrefs.GetInt("TimeGift"));
		AfterLevelScene.LoadShop();
		Assert.Equal(coins, Shop_MainCode._CoinOfUser);
	}

	[Fact]
	public void CharacterUnlockGivesItsFirstWeaponAndOpensItsCategory()
	{
		// World2 level 10 unlocks a hero. Its first cannon, laser gun, is shown under the cannon
		// icon.
		AfterLevelScene.WonLevel("World2", 10).Function_NextLevel("Gameplay");
		Engine.Frame(0.1f);
		Assert.Equal("NewWeapon", Application.loadedLevelName);
		Engine.Frame(0.1f);
		Assert.Equal("laser gun", Text("TextNameWeapon"));
		Assert.Equal("UNLOCKED NEW HERO AND THIS WEAPON", Text("TextUnlock"));
		Assert.True(!Shown("IconCharacter_gun") && Shown("IconCharacter_canon") && !Shown("IconCharacter_exploition"));

		// Escape on the unlock screen acts like going to the shop: level 11, cannon 0 owned, Tom's
		// flag saved encrypted as "yes", and Tracy's left locked.
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame(0.1f);
		Assert.Equal("Shop", Application.loadedLevelName);
		Assert.Equal(11f, Selec_Level._levelGameplay);
		Assert.Equal("1", Shop_MainCode.Dic_Weapon_Canon["LevelSung_0"]);
		Assert.Equal("yes", ClassEnCryptDecrypt.Function_Decrypt(PlayerPrefs.GetString("unlockTom")));
		Assert.NotEqual("yes", ClassEnCryptDecrypt.Function_Decrypt(PlayerPrefs.GetString("unlockTracy")));
	}

	[Fact]
	public void AfterLevel21NewChapNamesTheNextChapterOpensItAndAfterWorld6GoesToMenu()
	{
		// Level 21 ends a chapter: NewChap loads and the level stays 21.
		AfterLevelScene.WonLevel("World1", 21).Function_SHOPNextLevel();
		Engine.Frame(0.1f);
		Assert.Equal("NewChap", Application.loadedLevelName);
		Assert.Equal(21f, Selec_Level._levelGameplay);
		Engine.Frame(0.1f);
		Assert.Equal("_soundUnlockChap", Host.Sound.lastPlayed.name);
		Assert.Equal("Gold of Dead", GameObject.Find("Text_Name").GetComponent<Text>().text);
		Assert.Equal("UNLOCKED CHAPTER II", GameObject.Find("Text_MapSelection").GetComponent<Text>().text);
		Assert.Equal("Map0", GameObject.Find("Image_Map_1").GetComponent<Image>().sprite.name);
		// Next from NewChap opens chapter II's level select and sets the world to World2.
		GameObject.Find("Code").GetComponent<NewChap_MainCode>().Function_ButtonNext();
		Engine.Frame(0.1f);
		Assert.Equal("Select_Level_2", Application.loadedLevelName);
		Assert.Equal("World2", Select_Map_MainCode._nameWorld);

		// After World6 there is no next chapter. The title reads THE END, and Next goes to Menu,
		// leaving the world at World6.
		AfterLevelScene.WonLevel("World6", 21).Function_NextLevel("Gameplay");
		Engine.Run(0.2f);
		Assert.Equal("THE END", GameObject.Find("Text_Name").GetComponent<Text>().text);
		GameObject.Find("Code").GetComponent<NewChap_MainCode>().Function_ButtonNext();
		Engine.Frame(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("World6", Select_Map_MainCode._nameWorld);
	}
}
