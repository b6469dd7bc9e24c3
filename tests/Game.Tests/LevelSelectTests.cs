/*
 * Checks level select for World2 after wins have been saved through Defense_MainCode's own star
 * save. The test first saves 3, 2 and 1 stars for levels 1 to 3. It then checks the level numbers,
 * star sprites, the marker on the next open level and the star total. It also checks that a locked
 * level is refused, that the open level leads to the shop, and that Escape goes back to the map
 * screen exactly once.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests
{
	public LevelSelectTests() { Host.Reset(); SlashScene.FirstStart(); }

	[Fact]
	public void LevelSelectShowsWonStarsAndOpensTheShopOnlyAfterAStarredLevel()
	{
		LevelSelectScene.Win("World2", 1, 3);
		LevelSelectScene.Win("World2", 2, 2);
		LevelSelectScene.Win("World2", 3, 1);
		LevelSelectScene.Build("Select_Level_2");
		Engine.Frame(0.1f);

		for (int i = 1; i <= 21; i++)
		{
			Assert.Equal(i, LevelSelectScene.Level(i).GetComponent<Select_ButtonLevel>().LevelID);
			// Level 4, the next one to play, shows an empty label and the "Star4" sprite. Level 5
			// gets no sprite.
			Assert.Equal(i == 4 ? "" : "" + i, LevelSelectScene.Level(i).GetComponentInChildren<Text>().text);
		}
		string[] sprites = { "Star3", "Star2", "Star1", "Star4", null };
		for (int i = 1; i <= 5; i++) Assert.Equal(sprites[i - 1], LevelSelectScene.Level(i).GetComponent<Image>().sprite?.name);
		Assert.Equal(LevelSelectScene.Level(4).transform.position, GameObject.Find("ChooseLevel").transform.position);
		// 3 + 2 + 1 = 6 stars, out of 3 levels × 3 = 9.
		Assert.Equal("6/9", GameObject.Find("Text_Star").GetComponent<Text>().text);
		Assert.Equal("Select_Level_2", Select_Map_MainCode._nameSceneLevel);

		// Level 5 is past the next open level, so pressing it plays the refusal sound and the
		// scene stays loaded.
		LevelSelectScene.Level(5).GetComponent<Select_ButtonLevel>().Function_LoadGameplay();
		Engine.Frame(0.1f);
		Assert.Equal("SoundXit", Host.Sound.lastPlayed.name);
		Assert.Equal("Select_Level_2", Application.loadedLevelName);

		LevelSelectScene.Level(4).GetComponent<Select_ButtonLevel>().Function_LoadGameplay();
		Engine.Frame(0.1f);
		Assert.Equal(4f, Selec_Level._levelGameplay);
		Assert.Equal("Sound_ButtonNext", Host.Sound.lastPlayed.name);
		// Choosing a level records it in _levelGameplay and opens the shop rather than gameplay.
		Assert.Equal("Shop", Application.loadedLevelName);

		LevelSelectScene.Build("Select_Level_2");
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame(0.1f);
		Assert.Equal("Sound_ButtonBack", Host.Sound.lastPlayed.name);
		Assert.Equal("Select_Map", Application.loadedLevelName);

		// The key still held on the map screen takes no second step back.
		ChapterSelectScene.Build();
		Engine.Frame(0.1f);
		Engine.Frame(0.1f);
		Assert.Equal("Select_Map", Application.loadedLevelName);
	}
}
