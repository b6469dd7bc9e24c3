// Builds a level select scene ("Select_Level_N"): the objects Selec_Level and Select_ButtonLevel
// look up, with blank sprites for art. Win saves a level's stars as a won level does.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class LevelSelectScene
{
	public static Selec_Level Build(string scene)
	{
		Application.loadedLevelName = scene;
		new GameObject("Text_Title").AddComponent<Text>();
		new GameObject("Text_Star").AddComponent<Text>();
		new GameObject("ChooseLevel");
		new GameObject("Image_Boss").AddComponent<Image>().color = new Color(1, 1, 1, 0);
		for (int i = 1; i <= 21; i++)
		{
			GameObject level = new GameObject("Level_" + i);
			level.transform.position = new Vector3(i, 0, 0);
			level.AddComponent<Image>();
			level.AddComponent<Select_ButtonLevel>();
			Engine.Child(level, "Text").AddComponent<Text>();
		}
		Selec_Level code = new GameObject("Code").AddComponent<Selec_Level>();
		Host.Sprites(code._spriteStar, "Star");
		code._color = new Color(0.5f, 0.5f, 0.5f, 1);
		return code;
	}

	/// <summary>Defense_MainCode.Function_SaveStar for a level won with the given stars.</summary>
	public static void Win(string world, float level, int star)
	{
		Select_Map_MainCode._nameWorld = world;
		Selec_Level._levelGameplay = level;
		Defense_MainCode defense = Engine.Prefab("Defense").AddComponent<Defense_MainCode>();
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		typeof(Defense_MainCode).GetField("_star", flags).SetValue(defense, star);
		typeof(Defense_MainCode).GetMethod("Function_SaveStar", flags).Invoke(defense, null);
	}

	public static GameObject Level(int i) { return GameObject.Find("Level_" + i); }
}
