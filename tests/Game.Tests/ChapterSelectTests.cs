/*
 * Checks the chapter select after chapter 1's last level is won. It covers the count of open
 * chapters, how each map is marked, and the scrollbar's dot sprite. It also checks that a locked
 * chapter asks to be unlocked, an open one opens its level select, and Escape goes back to Menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChapterSelectTests
{
	/// <summary>
	/// Each test starts from a reset host and a first start.
	/// </summary>
	public ChapterSelectTests() { Host.Reset(); SlashScene.FirstStart(); }

	static Image Part(int map, string name) { return GameObject.Find("Image_Map_" + map).transform.Find(name).GetComponent<Image>(); }

	[Fact]
	public void ChapterSelectCountsOpenChaptersOpensAnOpenOneAndAsksToUnlockALockedOne()
	{
		LevelSelectScene.Win("World1", 21, 3); // winning chapter 1's last level opens chapter 2
		Select_Map_MainCode select = ChapterSelectScene.Build();
		Engine.Frame(0.1f);

		Assert.Equal("You unlocked 2 / 6 chapters!", GameObject.Find("Text_NumUnlock").GetComponent<Text>().text);
		for (int i = 1; i <= 6; i++)
		{
			// Chapters 1 and 2 are open, with the lock hidden and the map opaque. Only chapter 2,
			// the latest, gets the marker, a running animator and full scale; the others are
			// scaled to 0.8.
			Assert.Equal(i <= 2 ? 0f : 1f, Part(i, "Image_lock").color.a);
			Assert.Equal(i == 2 ? 1f : 0f, Part(i, "Image_Here").color.a);
			GameObject map = GameObject.Find("Image_Map_" + i);
			Assert.Equal(i == 2, map.GetComponent<Animator>().enabled);
			Assert.Equal(i == 2 ? 1f : 0.8f, map.transform.localScale.x);
			Assert.Equal(i <= 2 ? 1f : 0.5f, map.GetComponent<Image>().color.a);
		}

		// The scrollbar value picks the dot: 0.45 gives Dot1, 0.85 and 0.95 give Dot2, and 0.25
		// gives Dot0.
		foreach ((float value, string dot) in new[] { (0.45f, "Dot1"), (0.85f, "Dot2"), (0.95f, "Dot2"), (0.25f, "Dot0") })
		{
			GameObject.Find("Scrollbar").GetComponent<Scrollbar>().value = value;
			Engine.Frame(0.1f);
			Assert.Equal(dot, GameObject.Find("Image_bar").GetComponent<Image>().sprite.name);
		}

		// Chapter 3 is locked: it plays the error sound, shows the unlock screen and leaves the
		// scene unchanged.
		select.Function_OpenScene("Select_Level_3");
		Engine.Frame(0.1f);
		Assert.Equal("SoundXit", Host.Sound.lastPlayed.name);
		Assert.True(select.obj_ScreenUnlock.activeSelf);
		Assert.Equal("You must complete the previous chapters or unlock now?", GameObject.Find("Text_Content").GetComponent<Text>().text);
		Assert.Equal("Select_Map", Application.loadedLevelName);

		// The world is set before its level select is opened.
		select.Function_SetNameWorld("World2");
		select.Function_OpenScene("Select_Level_2");
		Engine.Frame(0.1f);
		Assert.Equal("World2", Select_Map_MainCode._nameWorld);
		Assert.Equal("Sound_ButtonNext", Host.Sound.lastPlayed.name);
		Assert.Equal("Select_Level_2", Application.loadedLevelName);

		ChapterSelectScene.Build();
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame(0.1f);
		// Escape is released so later frames don't see it still held.
		Input.SetKey(KeyCode.Escape, false);
		Assert.Equal("Sound_ButtonBack", Host.Sound.lastPlayed.name);
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
