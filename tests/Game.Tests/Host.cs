// Test host: one save folder for the run (ModuleClass reads persistentDataPath once), an empty
// scene for each test, and blank art for the scenes.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Host
{
	public static readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + System.Environment.ProcessId);

	/// <summary>An empty scene and an empty save folder.</summary>
	public static void Reset()
	{
		Engine.Reset();
		Engine.Seed(1);
		if (Directory.Exists(DataPath)) Directory.Delete(DataPath, true);
		Directory.CreateDirectory(DataPath);
		Application.persistentDataPath = DataPath;
	}

	/// <summary>Blank art: a sprite named after the slot in every slot of the array.</summary>
	public static void Sprites(Sprite[] sprites, string name)
	{
		for (int i = 0; i < sprites.Length; i++) sprites[i] = new Sprite { name = name + i };
	}

	public static AudioSource Sound { get { return GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>(); } }

	public static T Add<T>(string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }
}
