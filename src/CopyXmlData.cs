/*
 * Runs at startup and replaces any existing music and sound objects with fresh instances, whose
 * "(Clone)" names other scripts look up. It then writes the twelve bundled XML files into
 * persistent storage.
 */
using UnityEngine;
using System.IO;

public class CopyXmlData : MonoBehaviour {

public GameObject A_Music;
public GameObject A_Sound;
	public TextAsset[] _dataXml = new TextAsset[12];

	// Use this for initialization
	void Start () 
	{
		// Search Audio copy and Destroy;
		try
		{
			Destroy(GameObject.Find("A_Music(Clone)"));
			Destroy(GameObject.Find("A_Sound(Clone)"));	
			Instantiate(A_Music,Vector2.zero, Quaternion.identity);
			Instantiate(A_Sound,Vector2.zero, Quaternion.identity);
		}
		catch
		{}
		// Normal Copy;
		for(int i=0;i<=11;i++)
		{
		 // Files that are already present are left alone, so saved data survives later launches.
		 if(!System.IO.File.Exists(Application.persistentDataPath+"/"+_dataXml[i].name+".xml"))
			{
				string content = _dataXml[i].text;
				
				System.IO.File.WriteAllText(Application.persistentDataPath+"/"+_dataXml[i].name+".xml", content);			
			}
		}
	}
}
