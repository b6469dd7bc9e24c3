// Builds the first scene, "Slash", as the engine would load it: the audio prefabs, the twelve
// shipped save files as TextAssets, and the scene's scripts in their order.
using System.IO;
using System.Reflection;
using UnityEngine;

public static class SlashScene
{
	public static readonly string[] SaveFiles =
	{
		"MapSelection", "MapLevel_1", "MapLevel_2", "MapLevel_3", "MapLevel_4", "MapLevel_5", "MapLevel_6",
		"Coin_User", "WeaponSystem_Gun", "WeaponSystem_Canon", "WeaponSystem_Exploision", "WeaponSystem_Defense",
	};

	/// <summary>A file shipped in src/Data, as the engine hands it to a script.</summary>
	public static TextAsset Data(string name)
	{
		using (Stream stream = typeof(CopyXmlData).Assembly.GetManifestResourceStream("Data/" + name + ".xml"))
		using (StreamReader reader = new StreamReader(stream))
			return new TextAsset(reader.ReadToEnd()) { name = name };
	}

	/// <summary>An audio prefab: an AudioSource and Audio_MainCode with a blank clip in every slot.</summary>
	public static GameObject AudioPrefab(string name)
	{
		GameObject prefab = Engine.Prefab(name);
		prefab.AddComponent<AudioSource>();
		Audio_MainCode audio = prefab.AddComponent<Audio_MainCode>();
		foreach (FieldInfo field in typeof(Audio_MainCode).GetFields())
		{
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(audio, new AudioClip { name = field.Name });
			else if (field.FieldType == typeof(AudioClip[]))
			{
				AudioClip[] clips = (AudioClip[])field.GetValue(audio);
				for (int i = 0; i < clips.Length; i++) clips[i] = new AudioClip { name = field.Name + i };
			}
		}
		audio.MusicGroup.Add(new AudioClip { name = "Music" });
		return prefab;
	}

	/// <summary>Loads "Slash": the objects its scripts use, in the order the scene holds them.</summary>
	public static Slash_MainCode Build()
	{
		GameObject code = new GameObject("Code");
		CopyXmlData copy = code.AddComponent<CopyXmlData>();
		copy.A_Music = AudioPrefab("A_Music");
		copy.A_Sound = AudioPrefab("A_Sound");
		for (int i = 0; i < SaveFiles.Length; i++) copy._dataXml[i] = Data(SaveFiles[i]);
		code.AddComponent<EnCode_MainCode>();
		new GameObject("GoogleAdmob").AddComponent<GoogleAdmobMainCode>();
		Application.loadedLevelName = "Slash";
		return new GameObject("Button").AddComponent<Slash_MainCode>();
	}

	/// <summary>The first start: "Slash" runs for a second and its button opens "Menu".</summary>
	public static void FirstStart()
	{
		Slash_MainCode slash = Build();
		Engine.Run(1);
		slash.Function_OpenScene();
		Engine.Frame(0.1f);
	}
}
