using System;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests
{
	public GameplayTests()
	{
		Host.Reset();
		Host.FirstStart();
		GameplayScene.LoadShop();
	}

	static GameplayScene Open(string world, int level)
	{
		Select_Map_MainCode._nameWorld = world;
		Selec_Level._levelGameplay = level;
		return GameplayScene.Build();
	}

	static string Label(string name) { return GameObject.Find(name).GetComponentInChildren<Text>().text; }

	static XmlElement Save(string path)
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(path);
		return doc.DocumentElement;
	}

	/// <summary>A level's stars as level select reads them (key: the file path and the index).</summary>
	static string Stars(string path, int level) { return ClassEnCryptDecrypt.Function_DecryptWithKEY(Save(path).ChildNodes[level - 1].InnerText, path + (level - 1)); }

	static int SavedCoins() { return int.Parse(ClassEnCryptDecrypt.Function_Decrypt(Save(ModuleClass._pathCoinUser).FirstChild.InnerText)); }

	/// <summary>Holds the mouse on the first zombie on screen, frame by frame, until done.</summary>
	static bool Fight(GameplayScene s, Func<bool> done, float seconds)
	{
		Input.SetMouseButton(0, true);
		return s.Until(() =>
		{
			GameObject target = s.Target();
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
		Assert.Equal(new[] { "Zombie_1" }, s.Code.List_NameZombie);
		Assert.Equal(4f, GameObject.Find("Slider_CountZombie").GetComponent<Slider>().maxValue);
		Assert.Equal("Level 1-1", Label("Text_LevelLevel"));
		Assert.NotNull(GameObject.Find("Player_Gun"));
		Assert.Null(GameObject.Find("Player_Canon"));
		Assert.Null(GameObject.Find("Player_Exploision"));
		Assert.NotNull(GameObject.Find("BackGround1_1(Clone)"));
		Assert.NotNull(GameObject.Find("Pre_Defense_1(Clone)"));
		Assert.Equal("3000/3000", Label("TextDefense"));

		// The first level's hint stops time until it is closed.
		Assert.True(s.Until(() => Time.timeScale == 0, 4));
		Assert.True(s.Hint.activeSelf);
		s.Code.Function_HideScreenShowHind(s.Hint);
		GameObject.Find("Player_Gun").SendMessage("OnMouseDown");

		Assert.True(Fight(s, () => s.ScreenWin.activeSelf, 60));
		Assert.Equal(4, s.Zombies.Count);
		Assert.Equal(4f, GameObject.Find("Slider_CountZombie").GetComponent<Slider>().value);
		Assert.True(s.Until(() => Time.timeScale == 0, 10));
		Assert.Equal("1 - 1", Label("Text_Level"));
		Assert.Equal("Zombies: 4", Label("Text_Zombie"));
		Assert.Equal("bonus: 400 $", Label("Text_Bonus"));
		Assert.Equal("TOTAL: " + (coins + 4 * 10 + 400) + " $", Label("Text_TotalMoney"));
		Assert.True(GameObject.Find("Star_3").GetComponent<Animator>().enabled);

		s.Buttons.Function_OpenScene("Select_Level_1");
		Engine.Frame(0.1f);
		Assert.Equal(coins + 4 * 10 + 400, SavedCoins());
		Assert.Equal("3", Stars(ModuleClass._pathXml_MapLevel_1, 1));
	}
}
