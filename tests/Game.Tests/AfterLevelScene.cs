// The scenes after a level: a won level in "Gameplay" (only what Gameplay_Button and the win
// screen use), "NewWeapon", "NewChap", and the shop's own load of the save files (its Awake on a
// minimal object).
using UnityEngine;
using UnityEngine.UI;

public static class AfterLevelScene
{
	/// <summary>First start, then the scenes after a level are built as the stand-in loads them.</summary>
	public static void Start()
	{
		Host.Reset();
		SlashScene.FirstStart();
		Engine.SceneLoaded = name =>
		{
			if (name == "Shop") LoadShop();
			else if (name == "NewWeapon") NewWeapon();
			else if (name == "NewChap") NewChap();
		};
	}

	/// <summary>The shop's Awake loads the four weapon files and the coins; the rest of the shop is not built.</summary>
	public static void LoadShop()
	{
		new GameObject("Scroll").AddComponent<GridLayoutGroup>();
		Host.Add<Shop_MainCode>("Shop").enabled = false;
	}

	/// <summary>The shop before the level, then "Gameplay" with the level won: win screen open,
	/// its money credited, time frozen, gift timer at 12.9 s.</summary>
	public static Gameplay_Button WonLevel(string world, float level)
	{
		Select_Map_MainCode._nameWorld = world;
		Selec_Level._levelGameplay = level;
		Application.LoadLevel("Shop");
		Engine.Frame(0.1f);
		Application.LoadLevel("Gameplay");
		Engine.Frame(0.1f);
		GameObject code = new GameObject("Code");
		Gameplay_MainCode main = code.AddComponent<Gameplay_MainCode>();
		main.enabled = false;
		main._timeSet = 12.9f;
		Gameplay_Button button = code.AddComponent<Gameplay_Button>();
		code.AddComponent<Gameplay_UnlockWeaponAndCharacter>();
		button._screenWin = new GameObject("ScreenWin");
		button._screenWin.SetActive(false);
		button.Function_OpenScreen(button._screenWin);
		Shop_MainCode._CoinOfUser += 2000;
		Time.timeScale = 0;
		return button;
	}

	public static UnlockWeapon_MainCode NewWeapon()
	{
		UnlockWeapon_MainCode unlock = Host.Add<UnlockWeapon_MainCode>("Code");
		GameObject panel = new GameObject("ScreenUnlockWeapon");
		panel.SetActive(false);
		GameObject back = Engine.Child(panel, "Background");
		foreach (string icon in new[] { "IconCharacter_gun", "IconCharacter_canon", "IconCharacter_exploition" }) Engine.Child(back, icon);
		Text_NewWeapon texts = Host.Add<Text_NewWeapon>("Texts");
		texts.text_unlock = Engine.Child(back, "TextUnlock").AddComponent<Text>();
		texts.text_name = Engine.Child(back, "TextNameWeapon").AddComponent<Text>();
		texts.text_Congra = texts.text_button = Engine.Child(back, "Text").AddComponent<Text>();
		Engine.Child(back, "IconGun").AddComponent<Image>();
		unlock.obj_ScreenUnlockWeaponAndCharater = panel;
		Host.Sprites(unlock.Spr_Gun, "Gun");
		Host.Sprites(unlock.Spr_Canon, "Canon");
		Host.Sprites(unlock.Spr_Exploition, "Exploition");
		Host.Sprites(unlock.Spr_Defense, "Defense");
		return unlock;
	}

	public static NewChap_MainCode NewChap()
	{
		NewChap_MainCode chap = Host.Add<NewChap_MainCode>("Code");
		Host.Sprites(chap._iconMap, "Map");
		Text_NewChap texts = Host.Add<Text_NewChap>("Texts");
		texts.text_Title = Host.Add<Text>("Text_Name");
		texts.text_chapter = Host.Add<Text>("Text_MapSelection");
		texts.text_Back = Host.Add<Text>("Text_Back");
		Host.Add<Image>("Image_Map_1");
		return chap;
	}

	/// <summary>A part of the unlock panel, by name.</summary>
	public static GameObject Panel(string part)
	{
		return GameObject.Find("Code").GetComponent<UnlockWeapon_MainCode>().obj_ScreenUnlockWeaponAndCharater.transform.Find("Background").Find(part).gameObject;
	}
}
