/*
 * Tests drive the game's first start, main menu, options screen and ad helper through a host and
 * engine that are reset before each test. They check results by reading the saved XML files, the
 * loaded level name, component state and captured console output. Most tests call
 * SlashScene.FirstStart first so the save files and the music and sound objects exist before the
 * scene under test is built with Host.Add. Saved values are decrypted and compared field by field
 * with the shipped data. Engine.Frame advances time so startup code and deferred scene loads run
 * before the assertions.
 */
using System;
using System.IO;
using System.Xml;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The first start, the menu, the options and the ad helper.</summary>
public class StartMenuOptionsTests
{
	/// <summary>
	/// Resetting per test keeps files, objects and the loaded level of one test from leaking into
	/// the next.
	/// </summary>
	public StartMenuOptionsTests() { Host.Reset(); }

	/// <summary>
	/// Reads the copy the game wrote under Host.DataPath, not the shipped asset.
	/// </summary>
	static XmlElement Saved(string name)
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(Path.Combine(Host.DataPath, name + ".xml"));
		return doc.DocumentElement;
	}

	/// <summary>
	/// Parses the shipped text asset that each saved copy is compared against.
	/// </summary>
	static XmlElement Shipped(string name)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(SlashScene.Data(name).text);
		return doc.DocumentElement;
	}

	/// <summary>
	/// Swaps Console.Out for a StringWriter so the call's messages can be asserted; the finally
	/// restores the old writer even if the action throws.
	/// </summary>
	static string Console(Action action)
	{
		TextWriter before = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		try { action(); } finally { System.Console.SetOut(before); }
		return output.ToString();
	}

	[Fact]
	public void FirstStartSeedsScrambledSavesOnceAndOpensTheMenu()
	{
		SlashScene.FirstStart();

		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("Music", GameObject.Find("A_Music(Clone)").GetComponent<AudioSource>().clip.name);
		Assert.NotNull(GameObject.Find("A_Sound(Clone)"));
		// Every file in SlashScene.SaveFiles must carry the same enc marker after the first start.
		foreach (string name in SlashScene.SaveFiles)
			Assert.Equal("nq99wh", Saved(name).GetAttribute("enc"));

		XmlElement map = Saved("MapSelection"), shippedMap = Shipped("MapSelection");
		// Map entries use a key built from their position, so entry 0 uses "map0" and entry 5 uses
		// "map5".
		for (int i = 0; i < 6; i++)
			Assert.Equal(shippedMap.ChildNodes[i].InnerText, ClassEnCryptDecrypt.Function_DecryptWithKEY(map.ChildNodes[i].InnerText, "map" + i));
		// The level entry uses the level path plus its index as the key, here index 20.
		Assert.Equal(Shipped("MapLevel_1").ChildNodes[20].InnerText,
			ClassEnCryptDecrypt.Function_DecryptWithKEY(Saved("MapLevel_1").ChildNodes[20].InnerText, ModuleClass._pathXml_MapLevel_1 + 20));
		// Coin and gun values use the keyless decrypt instead.
		Assert.Equal(Shipped("Coin_User").FirstChild.InnerText, ClassEnCryptDecrypt.Function_Decrypt(Saved("Coin_User").FirstChild.InnerText));
		XmlNode gun = Saved("WeaponSystem_Gun").ChildNodes[1], shippedGun = Shipped("WeaponSystem_Gun").ChildNodes[1];
		for (int j = 0; j < gun.ChildNodes.Count; j++)
			Assert.Equal(shippedGun.ChildNodes[j].InnerText, ClassEnCryptDecrypt.Function_Decrypt(gun.ChildNodes[j].InnerText));

		// Writes 77 into the coin save and starts again; the value must survive, so a second
		// FirstStart does not reseed existing saves.
		XmlElement coin = Saved("Coin_User");
		coin.FirstChild.InnerText = ClassEnCryptDecrypt.Function_Encrypt("77");
		coin.OwnerDocument.Save(ModuleClass._pathCoinUser);
		SlashScene.FirstStart();
		Assert.Equal("77", ClassEnCryptDecrypt.Function_Decrypt(Saved("Coin_User").FirstChild.InnerText));
	}

	[Fact]
	public void MenuShowsAnAdSizesItsTextsAndOpensScenesAndLinks()
	{
		SlashScene.FirstStart();
		int shown = InterstitialAd.ShownCount;
		TextMainCode texts = Host.Add<TextMainCode>("Texts");
		texts.txt_ButtonPlay = Host.Add<Text>("Play");
		texts.txt_Setting = Host.Add<Text>("Setting");
		texts.txt_Moregame = Host.Add<Text>("More");
		Menu_MainCode menu = Host.Add<Menu_MainCode>("Code");
		// One frame of 0.1 s lets startup run, which shows one interstitial and sizes the texts.
		Engine.Frame(0.1f);

		Assert.Equal(shown + 1, InterstitialAd.ShownCount);
		// The sizes are integer divisions of 1280: 1280/32 gives 40 and 1280/53 gives 24.
		Assert.Equal(1280 / 32, texts.txt_ButtonPlay.fontSize);
		Assert.Equal(1280 / 53, texts.txt_Moregame.fontSize);
		Assert.Contains("OpenURL: https://example.org/more", Console(() => menu.Function_OpenLink("https://example.org/more")));
		// The button sound plays at once, but the level only changes after the next frame.
		menu.Function_OpenScene("Select_Map");
		Assert.Equal("Sound_ButtonNext", Host.Sound.lastPlayed.name);
		Engine.Frame(0.1f);
		Assert.Equal("Select_Map", Application.loadedLevelName);
	}

	static Option_mainCode OptionScene()
	{
		// The two button images are added before the options component so they exist when it runs.
		Host.Add<Image>("Button_Music");
		Host.Add<Image>("Button_Sound");
		return Host.Add<Option_mainCode>("Code");
	}

	[Fact]
	public void OptionsMuteAndUnmuteOpenScreensAndEscapeToMenu()
	{
		SlashScene.FirstStart();
		Option_mainCode options = OptionScene();
		Image music = GameObject.Find("Button_Music").GetComponent<Image>(), sound = GameObject.Find("Button_Sound").GetComponent<Image>();
		GameObject info = new GameObject("Info");
		AudioSource musicSource = GameObject.Find("A_Music(Clone)").GetComponent<AudioSource>();
		// With music muted before the first frame, its button turns grey at 0.5 while the sound
		// button stays white.
		musicSource.mute = true;
		Engine.Frame(0.1f);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1f), music.color);
		Assert.Equal(Color.white, sound.color);

		options.Function_Music();
		Assert.False(musicSource.mute);
		Assert.Equal(Color.white, music.color);
		// Each call toggles one mute and recolours its button, so two calls bring sound back to
		// unmuted.
		options.Function_Sound();
		Assert.True(Host.Sound.mute);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1f), sound.color);
		options.Function_Sound();
		Assert.False(Host.Sound.mute);

		// Hiding makes Find return null, since Find skips inactive objects.
		options.Function_HideScreen(info);
		Assert.Null(GameObject.Find("Info"));
		Assert.Equal("Sound_ButtonBack", Host.Sound.lastPlayed.name);
		options.Function_OpenScreen(info);
		Assert.NotNull(GameObject.Find("Info"));

		// Holding Escape for one frame sends the options screen back to Menu.
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ResetDeletesTheSavesAndPrefsAndTheNextStartSeedsThemAgain()
	{
		SlashScene.FirstStart();
		// A pref and an extra level config file are planted so the reset must remove data beyond
		// SaveFiles.
		PlayerPrefs.SetString("unlockTom", "yes");
		File.WriteAllText(ModuleClass._pathXml_LevelConfig_1, "<LevelConfig/>");
		OptionScene().Function_ResetAllData();
		foreach (string name in SlashScene.SaveFiles)
			Assert.False(File.Exists(Path.Combine(Host.DataPath, name + ".xml")));
		Assert.False(File.Exists(ModuleClass._pathXml_LevelConfig_1));
		Assert.Equal("", PlayerPrefs.GetString("unlockTom"));
		// The reset loads Slash on the next frame, and a new FirstStart seeds every file again.
		Engine.Frame(0.1f);
		Assert.Equal("Slash", Application.loadedLevelName);

		SlashScene.FirstStart();
		foreach (string name in SlashScene.SaveFiles)
			Assert.Equal("nq99wh", Saved(name).GetAttribute("enc"));
	}

	[Fact]
	public void AdHelperShowsAndHidesTheBannerAndShowsLoadedInterstitials()
	{
		GoogleAdmobMainCode ads = Host.Add<GoogleAdmobMainCode>("Ads");
		Engine.Frame(0.1f);
		Assert.Same(ads, GoogleAdmobMainCode.Instance);
		// The random coin value must lie between 100 and 19999 inclusive.
		Assert.InRange(GoogleAdmobMainCode._intRamdomCoin, 100, 19999);

		Assert.Contains("Ad banner shown", Console(ads.ShowBanner));
		Assert.Contains("Ad banner hidden", Console(ads.HideBanner));
		// Showing again after hiding prints a destroyed message, so the old banner is torn down
		// first.
		Assert.Contains("Ad banner destroyed", Console(ads.ShowBanner));
		int shown = InterstitialAd.ShownCount;
		ads.ShowInterstitial();
		// Each call to ShowInterstitial adds one show to the count.
		ads.ShowInterstitial();
		Assert.Equal(shown + 2, InterstitialAd.ShownCount);
	}
}
