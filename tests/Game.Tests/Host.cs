// Test host: one save folder for the run (ModuleClass reads persistentDataPath once), an empty
// scene for each test, and the first start run as the example runs it.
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

	/// <summary>Job 1: the first scene runs and its button opens "Menu".</summary>
	public static void FirstStart()
	{
		Slash_MainCode slash = SlashScene.Build();
		Engine.Run(1);
		slash.Function_OpenScene();
		Engine.Frame(0.1f);
	}

	public static AudioSource Sound { get { return GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>(); } }

	public static T Add<T>(string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }
}
