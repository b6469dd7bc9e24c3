// The shop, from the saves the first start leaves, through its buttons, and back.
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Replaced by each Open, so helpers always act on the shop scene that was built most recently.
	/// </summary>
	Shop_MainCode shop;

	public ShopTests()
	{
		Host.Reset();
		SlashScene.FirstStart();
		// The back button and Escape return to this scene.
		Select_Map_MainCode._nameSceneLevel = "Select_Level_1";
		Open();
	}

	void Open()
	{
		shop = ShopScene.Build();
		// One frame runs Start, which loads the saves into the labels and tiles.
		Engine.Frame(0.1f);
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	static string Child(GameObject parent, string name) { return parent.transform.FindChild(name).GetComponent<Text>().text; }

	/// <summary>A tile as the player reads it: name|price|button|stars|ammo|equip button.</summary>
	static string Show(Shop_Track_MainCode t)
	{
		return t.TextNameWeapon.GetComponent<Text>().text + "|" + Child(t.Button_UnLockAndBuy, "Text_Price") + "|"
			+ Child(t.Button_UnLockAndBuy, "Text_Content") + "|" + t.Image_LevelStar.GetComponent<Image>().sprite?.name + "|"
			+ Child(t.IconGroup, "Text_Ammo") + "|" + (t.Button_Equieq.activeSelf ? Child(t.Button_Equieq, "Text") : "");
	}

	/// <summary>
	/// The lock image's alpha is 1 while the category's character is locked and 0 once it is
	/// unlocked.
	/// </summary>
	static string Heading() { return Text("Text_TitleWeapon") + " " + GameObject.Find("Image_Lock").GetComponent<Image>().color.a; }

	static string Coins() { return Text("Text_Coin"); }

	static string Sound() { return Host.Sound.lastPlayed.name; }

	/// <summary>Steps right through the categories; the next frame starts the tiles shown.</summary>
	void Right(int steps)
	{
		for (int i = 0; i < steps; i++) shop.Function_ShowRight();
		Engine.Frame(0.1f);
	}

	[Fact]
	public void ShopLoadsTheSavesSellsAnUpgradeAndALaterVisitReadsItBack()
	{
		Assert.Equal("1000 $", Coins());
		// The stored coin total includes _intRamdomCoin, but the label leaves it out.
		Assert.Equal(1000 + GoogleAdmobMainCode._intRamdomCoin, Shop_MainCode._CoinOfUser);
		Assert.Equal("20", Text("Text_NumPower"));
		// GameObject.Find skips inactive objects, so the cannon tiles are hidden until their
		// category is shown.
		Assert.Null(GameObject.Find("Track_Shop_Canon_1"));
		Shop_Track_MainCode anaconda = ShopScene.Tile("Gun", 1);
		Assert.Equal("anaconda|$ 300|UPGRADE|Star1|FREE|EQUIPED", Show(anaconda));
		Assert.Equal("vance's 9mm|$ 1000|UNLOCK NOW|||", Show(ShopScene.Tile("Gun", 2)));

		anaconda.Function_ButtonBuy();
		Assert.Equal("700 $", Coins());
		// An upgrade at 300 leaves 1000 − 300 = 700, moves the price to 1500 and the stars to 2,
		// and raises the power from 20 to 30.
		Assert.Equal("anaconda|$ 1500|UPGRADE|Star2|FREE|EQUIPED", Show(anaconda));
		Assert.Equal("30", Text("Text_NumPower"));
		Assert.Equal("_soundBuyWeapon", Sound());

		shop.Function_BackSelection();
		Engine.Frame(0.1f);
		Assert.Equal("Select_Level_1", Application.loadedLevelName);
		XmlDocument coin = new XmlDocument();
		coin.Load(ModuleClass._pathCoinUser);
		// The saved value is encrypted and decrypts to 700, the amount shown and not the stored
		// total.
		Assert.NotEqual("700", coin.DocumentElement.FirstChild.InnerText);
		Assert.Equal("700", ClassEnCryptDecrypt.Function_Decrypt(coin.DocumentElement.FirstChild.InnerText));

		// Zeroing the static makes the next visit read its coins from the file.
		Shop_MainCode._CoinOfUser = 0;
		Open();
		Assert.Equal("700 $", Coins());
		Assert.Equal("30", Text("Text_NumPower"));
		Assert.Equal("anaconda|$ 1500|UPGRADE|Star2|FREE|EQUIPED", Show(ShopScene.Tile("Gun", 1)));
	}

	[Fact]
	public void CategoriesWrapBothWaysAndShowTheLockUntilGameplayUnlocksTheCharacter()
	{
		string walk = "";
		for (int i = 0; i < 4; i++) { shop.Function_ShowRight(); walk += Heading() + ","; }
		shop.Function_ShowLeft();
		// Four steps right go round all the categories and back to WEAPONS, and one step left
		// wraps to DEFENSE. The cannon and bomb categories show the lock (1) while their
		// characters are locked.
		Assert.Equal("SPECIAL 1,BOOMS 1,DEFENSE 0,WEAPONS 0,DEFENSE 0", walk + Heading());

		Gameplay_UnlockWeaponAndCharacter unlock = new Gameplay_UnlockWeaponAndCharacter();
		unlock.Function_UnlockTom();
		unlock.Function_UnlockTracy();
		shop.Function_BackSelection();
		Engine.Frame(0.1f);
		// The categories are read again from the new visit's saves after the unlocks.
		Open();
		Right(1);
		Assert.Equal("SPECIAL 0", Heading());
		Assert.Equal("laser gun|$ 400|UPGRADE|Star1|10|EQUIPED", Show(ShopScene.Tile("Canon", 1)));
		Right(1);
		Assert.Equal("BOOMS 0", Heading());
		Assert.Equal("Mine|$ 500|UPGRADE|Star1|3|EQUIPED", Show(ShopScene.Tile("Exploision", 1)));
	}

	[Fact]
	public void BuyUnlocksWithEnoughCoinsAndWithTooFewAsksForCoinsAndKeepsThem()
	{
		Shop_Track_MainCode vance = ShopScene.Tile("Gun", 2), uzi = ShopScene.Tile("Gun", 3);
		vance.Function_ButtonBuy();
		// Unlocking vance costs the whole 1000.
		Assert.Equal("0 $", Coins());
		Assert.Equal("1", Shop_MainCode.Dic_Weapon_Gun["LevelSung_1"]);
		Assert.Equal("vance's 9mm|$ 500|UPGRADE|Star1|12|EQUIP", Show(vance));
		Assert.Equal("30", Text("Text_NumPower"));

		uzi.Function_ButtonBuy();
		Assert.True(shop.ScreenAskCoin.activeSelf);
		// SoundXit plays first; the screen's own opening sound is the last one the source keeps.
		Assert.Equal("Sound_ButtonNext", Sound());
		// The refused purchase leaves only _intRamdomCoin, which is 0 on screen.
		Assert.Equal(GoogleAdmobMainCode._intRamdomCoin, Shop_MainCode._CoinOfUser);
		Assert.Equal("replica uzi|$ 2000|UNLOCK NOW|||", Show(uzi));
		vance.Function_ButtonBuy();
		// An upgrade costing 500 with 0 coins leaves the level at 1.
		Assert.Equal("1", Shop_MainCode.Dic_Weapon_Gun["LevelSung_1"]);
	}

	[Fact]
	public void UpgradesRaisePriceAndDamageUpToLevelSevenThenStop()
	{
		Right(3);
		Shop_Track_MainCode wall = ShopScene.Tile("Defense", 1);
		Shop_MainCode._CoinOfUser += 100000;
		for (int i = 0; i < 6; i++) wall.Function_ButtonBuy();
		Assert.Equal("basic-defense|MAX|UPGRADE|Star7||EQUIPED", Show(wall));
		// Six upgrades take level 1 to 7: 3000 + 6 × 1140 = 9840 power.
		Assert.Equal((3000 + 6 * 1140).ToString(), Text("Text_NumPower"));
		// The upgrade price grows by 600 × the new level: 500 + 600 × 27 = 16700.
		Assert.Equal((500 + 600 * (2 + 3 + 4 + 5 + 6 + 7)).ToString(), Shop_MainCode.Dic_Weapon_Defense["GiaUpgrade_0"]);
		int coins = Shop_MainCode._CoinOfUser;

		wall.Function_ButtonBuy();
		// A buy at level 7 plays the refusal sound and charges nothing.
		Assert.Equal("_soundNoBullet", Sound());
		Assert.Equal(coins, Shop_MainCode._CoinOfUser);
		Assert.Equal("7", Shop_MainCode.Dic_Weapon_Defense["LevelSung_0"]);
	}

	[Fact]
	public void AnInfoButtonShowsTheItemsOwnNameTextIconAndPower()
	{
		ShopScene.Tile("Gun", 1).Function_ShowContent();
		Right(3);
		ShopScene.Tile("Defense", 2).Function_ShowContent();
		GameObject screen = shop.ScreenWeaponContent.transform.FindChild("BackGround").gameObject;
		XmlDocument saved = new XmlDocument();
		saved.Load(ModuleClass._pathXml_Weapon_Defense);
		XmlNode wall = saved.DocumentElement.ChildNodes[1];
		Assert.True(shop.ScreenWeaponContent.activeSelf);
		// The save's child 0 is the name, child 1 the description and child 5 the power, each
		// encrypted.
		Assert.Equal(ClassEnCryptDecrypt.Function_Decrypt(wall.ChildNodes[0].InnerText), Child(screen, "Text_Name"));
		Assert.Equal(ClassEnCryptDecrypt.Function_Decrypt(wall.ChildNodes[1].InnerText), Child(screen, "Text_Content"));
		Assert.Equal("Icon_Defense2", screen.transform.FindChild("Background_Icon").FindChild("Icon_Weapon").GetComponent<Image>().sprite.name);
		string power = ClassEnCryptDecrypt.Function_Decrypt(wall.ChildNodes[5].InnerText);
		Assert.Equal("Defense " + power, Text("Text_Power") + " " + Text("Text_NumPower"));
		Assert.Equal(float.Parse(power), GameObject.Find("SliderPowerWeapon").GetComponent<Slider>().value);
	}

	[Fact]
	public void CannonsAndBombsWaitForTheirCharacterThenSell()
	{
		Right(1);
		ShopScene.Tile("Canon", 2).Function_ButtonBuy();
		GameObject prompt = shop._screenUnlockTom.transform.FindChild("BackGround").gameObject;
		// While Tom is locked, the cannon's buy button opens his prompt and leaves the weapon's
		// level at 0.
		Assert.Equal("You can buy this weapon when this Hero's weapon gets ready!", Child(prompt, "Text_Content"));
		Assert.Equal("0", Shop_MainCode.Dic_Weapon_Canon["LevelSung_1"]);
		Right(1);
		Shop_Track_MainCode molotov = ShopScene.Tile("Exploision", 2);
		molotov.Function_ButtonBuy();
		Assert.True(shop._screenUnlockTracy.activeSelf);
		Assert.Equal("0", Shop_MainCode.Dic_Weapon_Exploision["LevelSung_1"]);
		Assert.Equal("1000 $", Coins());

		PlayerPrefs.SetString("unlockTracy", "yes");
		Shop_MainCode._CoinOfUser += 2000;
		molotov.Function_ButtonBuy();
		// 1000 + 2000 coins are all spent on the molotov unlock.
		Assert.Equal("0 $", Coins());
		Assert.Equal("molotov|$ 800|UPGRADE|Star1|3|EQUIP", Show(molotov));
	}

	[Fact]
	public void AmmoBuysClipsUpToTheCapAndBombsOneAtATimeWhileCoinsLast()
	{
		Shop_Track_MainCode vance = ShopScene.Tile("Gun", 2);
		Shop_MainCode._CoinOfUser += 1000;
		vance.Function_ButtonBuy();
		vance.Function_BuyAmmo();
		// One clip of 12 rounds costs 60, so the coins go from 1000 to 940 and the ammo from 12 to
		// 24.
		Assert.Equal("940 $", Coins());
		Assert.Equal("vance's 9mm|$ 500|UPGRADE|Star1|24|EQUIP", Show(vance));
		for (int i = 0; i < 6; i++) vance.Function_BuyAmmo();
		// Six more clips give 24 + 6 × 12 = 96, the cap, for 6 × 60 = 360, which leaves 580.
		Assert.Equal("96", Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_1"]);
		Assert.Equal("MAX", Child(vance.Button_BuyAmmo, "Text_Price"));
		vance.Function_BuyAmmo();
		Assert.Equal("_soundNoBullet", Sound());
		Assert.Equal("580 $", Coins());

		// A top-up short of a clip (6 rounds at 5, 5 rounds at 10) is sold only to a player who can pay.
		Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_1"] = "90";
		Shop_MainCode._CoinOfUser = GoogleAdmobMainCode._intRamdomCoin + 20;
		vance.Function_BuyAmmo();
		// 6 rounds at 5 cost 30, more than the 20 the player has, so nothing changes.
		Assert.Equal("90", Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_1"]);
		Right(1);
		Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_0"] = "45";
		ShopScene.Tile("Canon", 1).Function_BuyAmmo();
		Assert.Equal("45", Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_0"]);
		Assert.Equal(GoogleAdmobMainCode._intRamdomCoin + 20, Shop_MainCode._CoinOfUser);
		Shop_MainCode._CoinOfUser += 30;
		ShopScene.Tile("Canon", 1).Function_BuyAmmo();
		// 5 rounds at 10 cost 50: refused at 20, bought at 50, which brings the display to 0.
		Assert.Equal("50", Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_0"]);
		Assert.Equal(GoogleAdmobMainCode._intRamdomCoin, Shop_MainCode._CoinOfUser);

		new Gameplay_UnlockWeaponAndCharacter().Function_UnlockTracy();
		Right(1);
		Shop_Track_MainCode mine = ShopScene.Tile("Exploision", 1);
		Shop_MainCode._CoinOfUser = GoogleAdmobMainCode._intRamdomCoin + 60;
		mine.Function_BuyAmmo();
		// One mine costs 50, so 60 becomes 10 and the stock goes from 3 to 4.
		Assert.Equal("10 $", Coins());
		Assert.Equal("4", Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_0"]);
		mine.Function_BuyAmmo();
		// 10 coins cannot pay for another mine, so the buy opens the ask-coin screen.
		Assert.True(shop.ScreenAskCoin.activeSelf);
		Assert.Equal("4", Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_0"]);
	}

	[Fact]
	public void EquipMarksOneWeaponAndTheNextVisitStartsWithIt()
	{
		Shop_Track_MainCode vance = ShopScene.Tile("Gun", 2);
		vance.Function_ButtonBuy();
		vance.Function_Equieped();
		Assert.Equal("EQUIPED", Show(vance).Split('|')[5]);
		Assert.Equal("EQUIP", Show(ShopScene.Tile("Gun", 1)).Split('|')[5]);
		// The saved choice is the tile's 1-based number.
		Assert.Equal(2, PlayerPrefs.GetInt("DuocSuDung_Gun"));
		Assert.Equal("_soundEquiped", Sound());

		shop.Function_BackSelection();
		Engine.Frame(0.1f);
		Open();
		// The next visit starts with vance's power and equipped flag.
		Assert.Equal("30", Text("Text_NumPower"));
		Assert.Equal(2, Shop_Track_MainCode.DuocSuDung_Gun);
		Assert.Equal("vance's 9mm|$ 500|UPGRADE|Star1|12|EQUIPED", Show(ShopScene.Tile("Gun", 2)));
	}

	[Fact]
	public void EscapeAndFightSaveTooAndFightLoadsGameplayAfterATip()
	{
		ShopScene.Tile("Gun", 1).Function_ButtonBuy();
		Input.SetKey(KeyCode.Escape, true);
		// Escape saves and returns just as the back button does. The key is released so that later
		// frames do not go back again.
		Engine.Frame(0.1f);
		Input.SetKey(KeyCode.Escape, false);
		Assert.Equal("Select_Level_1", Application.loadedLevelName);
		Assert.Equal("Sound_ButtonBack", Sound());

		Open();
		Assert.Equal("700 $", Coins());
		Assert.Equal("2", Shop_MainCode.Dic_Weapon_Gun["LevelSung_0"]);
		Shop_MainCode._CoinOfUser += 50;
		shop.Function_OpenScene("Gameplay");
		Assert.Equal("soundStartGameplay", Sound());
		Assert.NotEqual("", Text("Text_Note"));
		// The tip is shown for between 3.9 and 4.1 s before gameplay loads.
		Engine.Run(3.9f);
		Assert.Equal("Shop", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("Gameplay", Application.loadedLevelName);
		Shop_MainCode._CoinOfUser = 0;
		Shop_MainCode.Function_LoadDataXml_CoinUser("load");
		// Opening gameplay also saved the coins: 700 + 50 = 750 shown.
		Assert.Equal(750 + GoogleAdmobMainCode._intRamdomCoin, Shop_MainCode._CoinOfUser);
	}
}
