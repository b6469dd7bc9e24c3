// The start: the engine's part of opening the game. Runs the first scene on the engine stand-in,
// presses its button and prints the save files it left and the scene now loaded.
using System;
using System.IO;
using System.Xml;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		string dataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "save");
		Directory.CreateDirectory(dataPath);
		Application.persistentDataPath = dataPath;

		SlashScene.FirstStart();

		foreach (string name in SlashScene.SaveFiles)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(dataPath, name + ".xml"));
			Console.WriteLine(name + ".xml enc=" + doc.DocumentElement.GetAttribute("enc"));
		}
		Console.WriteLine("Scene: " + Application.loadedLevelName);
	}
}
