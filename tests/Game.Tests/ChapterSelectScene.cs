// Builds the chapter select scene ("Select_Map"): the objects Select_Map_MainCode and
// Text_SelecMap look up, with blank sprites for art.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class ChapterSelectScene
{
	public static Select_Map_MainCode Build()
	{
		// The scene name is set directly instead of through Application.LoadLevel.
		Application.loadedLevelName = "Select_Map";
		new GameObject("MapGroup").AddComponent<RectTransform>();
		for (int i = 1; i <= 6; i++)
		{
			GameObject map = new GameObject("Image_Map_" + i);
			// Maps start half transparent, so the test can see which ones the selector makes
			// opaque.
			map.AddComponent<Image>().color = new Color(1, 1, 1, 0.5f);
			map.AddComponent<Animator>().enabled = false;
			Engine.Child(map, "Image_lock").AddComponent<Image>();
			// The here-marker starts invisible; only the current chapter's should become opaque.
			Engine.Child(map, "Image_Here").AddComponent<Image>().color = new Color(1, 1, 1, 0);
		}
		new GameObject("Text_NumUnlock").AddComponent<Text>();
		new GameObject("Scrollbar").AddComponent<Scrollbar>();
		new GameObject("Image_bar").AddComponent<Image>();
		GameObject unlock = new GameObject("Screen_Unlock");
		Engine.Child(unlock, "Text_Content").AddComponent<Text>();
		unlock.SetActive(false);
		GameObject code = new GameObject("Code");
		Select_Map_MainCode select = code.AddComponent<Select_Map_MainCode>();
		select.obj_ScreenUnlock = unlock;
		Host.Sprites(select._barDot, "Dot");
		Text_SelecMap texts = code.AddComponent<Text_SelecMap>();
		// Each public field of Text_SelecMap gets a child Text named after that field, so new text
		// fields are filled without changes here.
		foreach (FieldInfo field in typeof(Text_SelecMap).GetFields())
			field.SetValue(texts, Engine.Child(code, field.Name).AddComponent<Text>());
		return select;
	}
}
