/*
 * Drives full gameplay levels frame by frame through the test engine and checks what the player
 * sees and what ends up in the save files. Each test resets the engine and save folder, runs the
 * first start, then loads the shop data. Open then sets the chosen world and level in static
 * fields before building the scene. Fight holds the mouse and re-aims at the current target every
 * frame until a condition holds or time runs out, and it leaves the button held. Save, Stars and
 * SavedCoins read the XML saves back through the same encryption the game uses, so the assertions
 * compare decrypted values.
 */
using System;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests
{
	public GameplayTests()
	{
		// The order matters: Host.Reset clears the save folder, FirstStart writes fresh saves into
		// it, and the shop load runs only after those saves exist.
		Host.Reset();
		SlashScene.FirstStart();
		GameplayScene.LoadShop();
	}

	static GameplayScene Open(string world, int level)
	{
		// GameplayScene.Build reads the world and level from these statics, so they must be set
		// before it is called.
		Select_Map_MainCode._nameWorld = world;
		Selec_Level._levelGameplay = level;
		return GameplayScene.Build();
	}

	/// <summary>Tom, the cannon soldier, unlocked and chosen, as the unlock screen leaves him.</summary>
	static void UnlockTom()
	{
		// The unlock flag is stored encrypted while the choice flag is stored as plain text.
		PlayerPrefs.SetString("unlockTom", ClassEnCryptDecrypt.Function_Encrypt("yes"));
		PlayerPrefs.SetString("chooseTom", "had");
	}

	/// <summary>
	/// Returns the first Text found under the named object, so it works whether the label sits on
	/// the object itself or on one of its children.
	/// </summary>
	static string Label(string name) { return GameObject.Find(name).GetComponentInChildren<Text>().text; }

	static XmlElement Save(string path)
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(path);
		return doc.DocumentElement;
	}

	/// <summary>A level's stars as level select reads them (key: the file path and the index).</summary>
	static string Stars(string path, int level) { return ClassEnCryptDecrypt.Function_DecryptWithKEY(Save(path).ChildNodes[level - 1].InnerText, path + (level - 1)); }

	/// <summary>
	/// The coin file keeps its value in the root's first child and is decrypted without a key,
	/// unlike the per-level star entries, whose key is the file path plus the index.
	/// </summary>
	static int SavedCoins() { return int.Parse(ClassEnCryptDecrypt.Function_Decrypt(Save(ModuleClass._pathCoinUser).FirstChild.InnerText)); }

	/// <summary>Holds the mouse on the first zombie on screen, frame by frame, until done.</summary>
	static bool Fight(GameplayScene s, Func<bool> done, float seconds)
	{
		// The button stays down after Fight returns, so a test that needs it released must call
		// SetMouseButton(0, false) itself.
		Input.SetMouseButton(0, true);
		return s.Until(() =>
		{
			GameObject target = s.Target();
			// Targets die and new ones spawn, so the aim is taken again every frame from whatever
			// Target returns at that moment.
			if (target != null) GameplayScene.Aim(target.transform.position);
			return done();
		}, seconds);
	}

	[Fact]
	public void LevelOneIsPlayedToAWinThatSavesMoneyAndStarsForTheNextStart()
	{
		int coins = SavedCoins();
		GameplayScene s = Open("World1", 1);
		s.Step();
		s.Step();
		// Level 1 spawns only Zombie_1, and the slider's maximum of 4 is the level's zombie total.
		Assert.Equal(new[] { "Zombie_1" }, s.Code.List_NameZombie);
		Assert.Equal(4f, GameObject.Find("Slider_CountZombie").GetComponent<Slider>().maxValue);
		Assert.Equal("Level 1-1", Label("Text_LevelLevel"));
		// With Tom and Tracy still locked, only the gun player is present.
		Assert.NotNull(GameObject.Find("Player_Gun"));
		Assert.Null(GameObject.Find("Player_Canon"));
		Assert.Null(GameObject.Find("Player_Exploision"));
		Assert.NotNull(GameObject.Find("BackGround1_1(Clone)"));
		Assert.NotNull(GameObject.Find("Pre_Defense_1(Clone)"));
		Assert.Equal("3000/3000", Label("TextDefense"));

		// The first level's hint stops time until it is closed.
		Assert.True(s.Until(() => Time.timeScale == 0, 4));
		Assert.True(s.Hint.activeSelf);
		// Closing the hint has to come before the gun is chosen and the fight starts, because time
		// stays stopped while the hint is open.
		s.Code.Function_HideScreenShowHind(s.Hint);
		GameObject.Find("Player_Gun").SendMessage("OnMouseDown");

		Assert.True(Fight(s, () => s.ScreenWin.activeSelf, 60));
		Assert.Equal(4, s.Zombies.Count);
		// Four zombies were spawned and all four were counted as killed.
		Assert.Equal(4f, GameObject.Find("Slider_CountZombie").GetComponent<Slider>().value);
		Assert.True(s.Until(() => Time.timeScale == 0, 10));
		Assert.Equal("1 - 1", Label("Text_Level"));
		Assert.Equal("Zombies: 4", Label("Text_Zombie"));
		Assert.Equal("bonus: 400 $", Label("Text_Bonus"));
		// The total is the saved coins plus 10 for each of the 4 kills plus the 400 bonus, so a
		// start of 1000 gives "TOTAL: 1440 $".
		Assert.Equal("TOTAL: " + (coins + 4 * 10 + 400) + " $", Label("Text_TotalMoney"));
		Assert.True(GameObject.Find("Star_3").GetComponent<Animator>().enabled);

		// The money and the stars reach the save files only once the scene is left and one frame
		// has run.
		s.Buttons.Function_OpenScene("Select_Level_1");
		Engine.Frame(0.1f);
		Assert.Equal(coins + 4 * 10 + 400, SavedCoins());
		Assert.Equal("3", Stars(ModuleClass._pathXml_MapLevel_1, 1));
	}

	[Fact]
	public void TheLastKillAtZeroDefenseWinsWithOneStarAndKeepsABetterSavedCount()
	{
		string path = ModuleClass._pathXml_MapLevel_1;
		XmlDocument doc = new XmlDocument();
		doc.Load(path);
		// Pre-saves 3 stars for level 1 with the same key scheme that Stars reads (path plus 0),
		// so the later check can show that a 1-star win does not overwrite a better count.
		doc.DocumentElement.ChildNodes[0].InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY("3", path + 0);
		doc.Save(path);
		GameplayScene s = Open("World1", 1);
		Assert.True(s.Until(() => Time.timeScale == 0, 4));
		s.Code.Function_HideScreenShowHind(s.Hint);
		Defense_MainCode wall = GameObject.Find("Defense").GetComponent<Defense_MainCode>();
		// With the wall at zero, winning the level can earn only one star.
		wall._powerStrong = 0;
		GameObject.Find("Player_Gun").SendMessage("OnMouseDown");

		// The final kill itself stops the shooting, before the wall's next frame.
		Assert.True(Fight(s, () => wall._zombieBeKilled == s.Code._totalZombie, 60));
		// _ShowScreen is already set on the frame of the final kill.
		Assert.True(s.Code._ShowScreen);
		// Released so that no further shot is fired while the win screen opens.
		Input.SetMouseButton(0, false);
		Assert.True(s.Until(() => Time.timeScale == 0, 10));
		Assert.True(s.ScreenWin.activeSelf);
		Assert.True(GameObject.Find("Star_1").GetComponent<Animator>().enabled);
		Assert.False(GameObject.Find("Star_2").GetComponent<Animator>().enabled);
		Assert.False(GameObject.Find("Star_3").GetComponent<Animator>().enabled);
		Assert.Equal("3", Stars(path, 1));
	}

	[Fact]
	public void PauseShowsAnAdAndStopsTimeAndZombiesAtTheWallBringDefeat()
	{
		// A defense power of 20 lets two blows of 7 bring the wall down quickly.
		Shop_MainCode.Dic_Weapon_Defense["Power_0"] = "20";
		Engine.Seed(3); // the first zombie reaches the wall 2 s ahead of the next
		GameplayScene s = Open("World1", 2);
		s.Step();
		// The ad count is taken before pausing, so exactly one interstitial has to be shown by
		// opening the pause screen.
		int ads = GoogleMobileAds.Api.InterstitialAd.ShownCount;
		s.Buttons.Function_OpenScreen(s.ScreenPause);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(ads + 1, GoogleMobileAds.Api.InterstitialAd.ShownCount);
		s.Buttons.Function_CloseScreen(s.ScreenPause);

		// Level 2's zombies have 270 - 200 = 70 blood: each blow takes 10 % of it, every 0.7 s.
		Assert.True(s.Until(() => Defense_MainCode._zombieTouchDefense > 0, 30));
		Defense_MainCode wall = GameObject.Find("Defense").GetComponent<Defense_MainCode>();
		s.Step();
		// Worked numbers: a blow takes 10 % of 70, which is 7, so the wall goes from 20 to 13. It
		// still reads 13 after 0.6 s and reads 6 by 0.9 s. The next blow takes it below zero.
		Assert.Equal(13f, wall._powerStrong);
		s.Until(() => false, 0.6f);
		Assert.Equal(13f, wall._powerStrong);
		s.Until(() => false, 0.3f);
		Assert.Equal(6f, wall._powerStrong);

		Assert.True(s.Until(() => s.ScreenLose.activeSelf, 3));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("_soundLose", Host.Sound.lastPlayed.name);
		// The defense label shows the value clamped to 0 over the maximum of 20.
		Assert.Equal("0 /20", Label("TextDefense"));
		Assert.False(s.ScreenWin.activeSelf);
	}

	[Fact]
	public void AHitTakesTheGunsDamageAndAKillDropsACoinThatFliesToTheCounter()
	{
		GameplayScene s = Open("World1", 2);
		Assert.True(s.Until(() => s.Target() != null, 10));
		GameObject zombie = s.Target();
		Zombie_mainCode blood = zombie.GetComponent<Zombie_mainCode>();
		GameObject.Find("Player_Gun").SendMessage("OnMouseDown");
		// The first hit takes the gun's 20 damage, which leaves 70 − 20 = 50.
		Assert.True(Fight(s, () => blood._blood < 70, 5));
		Assert.Equal(50f, blood._blood);
		// A destroyed Unity object compares equal to null, so this waits for the zombie's death.
		Assert.True(Fight(s, () => zombie == null, 5));
		Input.SetMouseButton(0, false);

		// The coin count is read before the dropped coin reaches the counter.
		int coins = Shop_MainCode._CoinOfUser;
		GameObject coin = GameObject.Find("Coin(Clone)");
		Assert.Equal(10, coin.GetComponent<Coin_MainCode>()._Coin);
		Assert.True(s.Until(() => coin == null, 2));
		Assert.Equal(coins + 10, Shop_MainCode._CoinOfUser);
		// The label shows _CoinOfUser minus _intRamdomCoin, which is why the on-screen amount
		// differs from the stored one.
		Assert.Equal(coins + 10 - GoogleAdmobMainCode._intRamdomCoin + " $", Label("IconCoin"));
	}

	[Fact]
	public void ATiaCannonShotTakesTheCannonsDamageFromAZombieAndABossAndFliesOn()
	{
		UnlockTom();
		GameplayScene s = Open("World1", 2);
		// Chosen after Open, so the scene is already built when cannon 2 is put in use.
		Shop_Track_MainCode.DuocSuDung_Canon = 2;
		Assert.True(s.Until(() => s.Target() != null && s.Target().transform.position.x < 4, 10));
		GameObject zombie = s.Target();
		Zombie_mainCode blood = zombie.GetComponent<Zombie_mainCode>();
		// The boss is placed on the zombie's own position and held still so that a single shot
		// passes through both of them.
		GameObject boss = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("7_Prefab/Zombie/Zombie_Boss_1"), zombie.transform.position, Quaternion.identity);
		ZombieBoss_maincode bossBlood = boss.GetComponent<ZombieBoss_maincode>();
		bossBlood._speed = 0;
		s.Zombies.Add(boss);
		GameObject.Find("Player_Canon").SendMessage("OnMouseDown");
		GameplayScene.Aim(zombie.transform.position);
		// Holding the button for a single step fires exactly one shot.
		Input.SetMouseButton(0, true);
		s.Step();
		Input.SetMouseButton(0, false);
		GameObject shot = GameObject.Find("BulletCanon_tia_1(Clone)");

		// Level 2's zombie has 70 blood and the boss 2000 - 1900 = 100; cannon 2 takes 60, the gun 20.
		Assert.True(s.Until(() => blood._blood < 70 && bossBlood._heartheart < 100, 2));
		// Worked numbers: the zombie goes from 70 to 10 and the boss from 100 to 40, each losing
		// the cannon's 60.
		Assert.Equal(10f, blood._blood);
		Assert.Equal(40f, bossBlood._heartheart);
		s.Step();
		// The shot still exists after both hits, so it flies on instead of stopping at the first
		// target.
		Assert.True(shot != null);
	}

	[Fact]
	public void AZombieOrBossKilledByFireAndPoisonDropsOneCoin()
	{
		GameplayScene s = Open("World1", 2);
		Assert.True(s.Until(() => s.Target() != null, 10));
		Zombie_mainCode zombie = s.Target().GetComponent<Zombie_mainCode>();
		// Zero blood with fire and poison both set leads to one death, and so to a single drop.
		zombie._blood = 0;
		zombie._touchFire = true;
		zombie._hesoKhoiDoc = 1;
		s.Step();
		Assert.NotNull(GameObject.Find("Coin(Clone)"));
		// Instantiating "Coin(Clone)" would create "Coin(Clone)(Clone)", so finding no such object
		// means no second coin was spawned from the first.
		Assert.Null(GameObject.Find("Coin(Clone)(Clone)"));

		GameObject boss = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("7_Prefab/Zombie/Zombie_Boss_1"), new Vector3(5, 0, 0), Quaternion.identity);
		s.Step();
		// The kill count is taken after one step with the boss present, so the check below
		// measures only the boss's death.
		float killed = GameObject.Find("Defense").GetComponent<Defense_MainCode>()._zombieBeKilled;
		ZombieBoss_maincode bossBlood = boss.GetComponent<ZombieBoss_maincode>();
		bossBlood._heartheart = 0;
		bossBlood._hesoKhoiDoc = 1;
		s.Step();
		Assert.True(boss == null);
		Assert.Null(GameObject.Find("Coin(Clone)(Clone)"));
		// The boss's death adds exactly one kill.
		Assert.Equal(killed + 1, GameObject.Find("Defense").GetComponent<Defense_MainCode>()._zombieBeKilled);
	}

	[Fact]
	public void CannonFiveAimsFromTheStartOfTheCannonPath()
	{
		UnlockTom();
		GameplayScene s = Open("World1", 2);
		Shop_Track_MainCode.DuocSuDung_Canon = 5;
		// The cannon path starts at (−6, 1) and the aim point is (4, 0), so the expected arm angle
		// uses atan(1/10): a drop of 1 over a run of 10.
		new GameObject("Path 1").transform.position = new Vector3(-6, 1, 0);
		s.Step();
		GameObject.Find("Player_Canon").SendMessage("OnMouseDown");
		GameplayScene.Aim(new Vector3(4, 0, 0));
		Input.SetMouseButton(0, true);
		s.Step();
		Assert.Equal(-80 + Mathf.Atan(1 / 10f) * 180 / 3.14f + 115, GameObject.Find("ArmCanon").transform.eulerAngles.z, 2);
	}

	[Fact]
	public void GunAndCannonSpendClipAndStockReloadAndAnEmptyGunFallsBackToTheSidearm()
	{
		UnlockTom();
		Shop_Track_MainCode.DuocSuDung_Gun = 2;
		// A gun 2 stock of 15 lets the clip of 12, then the last 3, then the switch to the sidearm
		// all fit inside the waits below.
		Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_1"] = "15";
		Shop_MainCode.Dic_Weapon_Canon["SoDanToiDaTrongBang_0"] = "2";
		Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_0"] = "5";
		GameplayScene s = Open("World1", 2);
		s.Step();
		Assert.Equal("12 / 15", Label("IconWeapon"));
		GameObject.Find("Player_Gun").SendMessage("OnMouseDown");
		GameplayScene.Aim(new Vector3(5, 0, 0));
		Input.SetMouseButton(0, true);

		// A clip of 12 from a stock of 15, a 1.4 s reload, the last 3, then the revolver.
		Assert.True(s.Until(() => Label("IconWeapon") == "0 / 3", 5));
		// 1.2 s is still inside the 1.4 s reload, so the label has to stay at "0 / 3".
		s.Until(() => false, 1.2f);
		Assert.Equal("0 / 3", Label("IconWeapon"));
		Assert.Equal("_soundNoBullet", Host.Sound.lastPlayed.name);
		Assert.True(s.Until(() => Label("IconWeapon") == "3 / 3", 0.5f));
		// An empty gun switches back to gun 1, which flips the Use flags and shows the revolver at
		// 7 of 70.
		Assert.True(s.Until(() => Shop_Track_MainCode.DuocSuDung_Gun == 1, 2));
		Assert.Equal("no", Shop_MainCode.Dic_Weapon_Gun["Use_1"]);
		Assert.Equal("yes", Shop_MainCode.Dic_Weapon_Gun["Use_0"]);
		Assert.True(s.Code._sungLuc.activeSelf);
		Assert.True(s.Until(() => Label("IconWeapon") == "7 / 70", 2));

		// The cannon: clips of 2 from a stock of 5, waiting its own 2 s reload between clips.
		GameObject.Find("Player_Canon").SendMessage("OnMouseDown");
		Assert.True(s.Until(() => Label("IconWeapon") == "1", 3));
		s.Until(() => false, 1.5f);
		Assert.Equal("1", Label("IconWeapon"));
		Assert.True(s.Until(() => Label("IconWeapon") == "0", 1));
		// A darkened grey cannon sprite marks the cannon as empty.
		Assert.True(s.Until(() => GameObject.Find("Player_Canon").GetComponent<SpriteRenderer>().color == new Color(0.3f, 0.3f, 0.3f, 1), 1));
	}

	[Fact]
	public void ABombFollowsThePathAndLeavesAMineThatBlowsUpUnderAZombie()
	{
		PlayerPrefs.SetString("unlockTracy", ClassEnCryptDecrypt.Function_Encrypt("yes"));
		GameplayScene s = Open("World1", 2);
		Assert.True(s.Until(() => s.Target() != null && s.Target().transform.position.x < 7, 10));
		GameObject zombie = s.Target();
		// The mine spot lies 1.2 × _speed units to the zombie's left, in the direction the waits
		// for smaller x show it is walking.
		Vector3 spot = zombie.transform.position + Vector3.left * zombie.GetComponent<Zombie_move>()._speed * 1.2f;
		GameObject.Find("Player_Exploision").SendMessage("OnMouseDown");
		GameplayScene.Aim(spot);
		Input.SetMouseButton(0, true);
		s.Step();
		Input.SetMouseButton(0, false);
		GameObject bomb = GameObject.Find("BulletEx_1(Clone)");
		// Throwing one bomb leaves 2 of the stock.
		Assert.Equal("2", Label("IconWeapon"));
		float top = -10;
		Assert.True(s.Until(() => { if (bomb != null) top = Math.Max(top, bomb.transform.position.y); return GameObject.Find("Mine(Clone)") != null; }, 2));
		// The bomb rose above y = 2 during its flight, so it travelled in an arc and did not go
		// straight.
		Assert.True(top > 2);
		Assert.Equal((Vector2)spot, (Vector2)GameObject.Find("Mine(Clone)").transform.position);
		Assert.True(s.Until(() => zombie == null, 2));
		// The spent bomb is also taken off the saved stock.
		Assert.Equal("2", Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_0"]);
	}

	[Fact]
	public void TheGiftGivesBloodAmmoOrCoinsAndComesBackAfterTwentySeconds()
	{
		GameplayScene s = Open("World1", 2);
		s.Step();
		s.Step();
		GameObject button = GameObject.Find("Button_Gift");
		// An empty label means the gift is ready; once it is used, the label counts down the
		// seconds.
		Assert.Equal("", Label("Button_Gift"));
		Defense_MainCode wall = GameObject.Find("Defense").GetComponent<Defense_MainCode>();
		// A strength of 2000 leaves room under the 3000 cap, so a blood gift can be seen.
		wall._powerStrong = 2000;
		int coins = Shop_MainCode._CoinOfUser;

		s.Code.Function_TouchGift();
		Assert.False(button.GetComponent<Button>().enabled);
		Assert.Equal("GiftOff", button.GetComponent<Image>().sprite.name);
		Assert.False(s.Code._arrowGift.activeSelf);
		Assert.True(s.Until(() => s.GiftText.activeSelf, 2));
		// Takes the amount from the second space-separated word of the gift text.
		int amount = int.Parse(Label("GiftText").Split(' ')[1]);
		Vector3 at = s.GiftText.transform.position;
		// Where the gift text appears tells which gift it was: blood is capped at 3000, coins are
		// added to the total, and otherwise gun 1's ammo rises above its 70.
		if (at == GameObject.Find("BloodPoision").transform.position) Assert.Equal(Math.Min(3000, 2000 + amount), wall._powerStrong);
		else if (at == GameObject.Find("CoinPoision").transform.position) Assert.Equal(coins + amount, Shop_MainCode._CoinOfUser);
		else Assert.Equal(70 + amount, int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_0"]));
		Assert.True(s.Until(() => GameObject.Find("Eff_Gift(Clone)") == null, 2));

		Assert.Equal("18", Label("Button_Gift"));
		// 17.5 s is not enough for the button to come back, but one more second is.
		Assert.False(s.Until(() => button.GetComponent<Button>().enabled, 17.5f));
		Assert.True(s.Until(() => button.GetComponent<Button>().enabled, 1));
		Assert.True(s.Code._arrowGift.activeSelf);
		Assert.Equal("GiftOn", button.GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void LevelTwentyOneBringsTheBossLastAndItsFallOpensTheNextChapter()
	{
		Shop_MainCode.Dic_Weapon_Gun["SatThuong_0"] = "1000";
		GameplayScene s = Open("World1", 21);
		s.Step();
		GameObject.Find("Player_Gun").SendMessage("OnMouseDown");
		// Level 21 spawns 13 zombies and then the boss as its fourteenth, at index 13, so the
		// count reaches 14 only after 13 kills.
		Assert.True(Fight(s, () => s.Zombies.Count == 14, 90));
		GameObject boss = s.Zombies[13];
		Assert.Equal("Zombie_Boss_1(Clone)", boss.name);
		Assert.NotNull(boss.GetComponent<ZombieBoss_maincode>());
		Assert.Equal(13f, GameObject.Find("Defense").GetComponent<Defense_MainCode>()._zombieBeKilled);

		Assert.True(Fight(s, () => s.ScreenWin.activeSelf, 60));
		Assert.True(s.Until(() => Time.timeScale == 0, 12));
		// The level-21 win opens the map entry at index 1 and leaves the entry at index 2 locked;
		// each entry is decrypted with its own key.
		Assert.Equal("open", ClassEnCryptDecrypt.Function_DecryptWithKEY(Save(ModuleClass._pathXml_MapSelection).ChildNodes[1].InnerText, "map1"));
		Assert.Equal("lock", ClassEnCryptDecrypt.Function_DecryptWithKEY(Save(ModuleClass._pathXml_MapSelection).ChildNodes[2].InnerText, "map2"));
		Assert.Equal("3", Stars(ModuleClass._pathXml_MapLevel_1, 21));
	}
}
