/*
 * Runs the options screen. Start colours the music and sound buttons from the mute flags of the
 * A_Music(Clone) and A_Sound(Clone) audio sources: grey for muted, white for audible. The toggles
 * flip a flag and its colour together so the two stay in step. Other handlers show or hide panels,
 * load scenes, and wipe all saved progress before loading the Slash scene.
 */
using UnityEngine;
using System.IO;

public class Option_mainCode : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Reads the live AudioSource state, so the colours match whatever mute setting those
		// objects carry into this scene.
		if (GameObject.Find ("A_Music(Clone)").GetComponent <AudioSource> ().mute == true) {
			GameObject.Find ("Button_Music").GetComponent <UnityEngine.UI.Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1f);
		} else {
			GameObject.Find ("Button_Music").GetComponent <UnityEngine.UI.Image> ().color = Color.white;
		}
		if (GameObject.Find ("A_Sound(Clone)").GetComponent <AudioSource>().mute == true) {
			GameObject.Find ("Button_Sound").GetComponent <UnityEngine.UI.Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1f);
		} else {
			GameObject.Find ("Button_Sound").GetComponent <UnityEngine.UI.Image> ().color = Color.white;
		}
	}

	// Update is called once per frame
	void Update () {
		// Escape acts like the back button and returns to Menu with the back sound.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Function_OpenScene ("Menu");
		}
	}

	public void Function_Music () {
		GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Sound_ButtonNext);
		if (GameObject.Find ("A_Music(Clone)").GetComponent <AudioSource>().mute == true) {
			GameObject.Find ("A_Music(Clone)").GetComponent <AudioSource>().mute = false;
			GameObject.Find ("Button_Music").GetComponent <UnityEngine.UI.Image> ().color = Color.white;
		} else {
			GameObject.Find ("A_Music(Clone)").GetComponent <AudioSource>().mute = true;
			GameObject.Find ("Button_Music").GetComponent <UnityEngine.UI.Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1f);
		}
	}

	public void Function_Sound () {
		// The click goes through the same A_Sound(Clone) source whose mute flag is toggled just
		// after.
		GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Sound_ButtonNext);
		if (GameObject.Find ("A_Sound(Clone)").GetComponent <AudioSource>().mute == true) {
			GameObject.Find ("A_Sound(Clone)").GetComponent <AudioSource>().mute = false;
			GameObject.Find ("Button_Sound").GetComponent <UnityEngine.UI.Image> ().color = Color.white;
		} else {
			GameObject.Find ("A_Sound(Clone)").GetComponent <AudioSource>().mute = true;
			GameObject.Find ("Button_Sound").GetComponent <UnityEngine.UI.Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1f);
		}
	}

	public void Function_OpenScene (string _name) {
		GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Sound_ButtonBack);
		Application.LoadLevel (_name);
	}

	public void Function_OpenScreen (GameObject _screen) {
		GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Sound_ButtonNext);
		// Only the active state of an existing panel changes; nothing is created or destroyed.
		_screen.SetActive (true);
	}
	public void Function_HideScreen (GameObject _screen) {
		GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Sound_ButtonBack);
		_screen.SetActive (false);
	}
	public void Function_ResetAllData () {
		// Each delete has its own try with an empty catch, so a failure on one file does not stop
		// the rest; File.Delete does not throw when the file is missing.
		try {
			File.Delete (Application.persistentDataPath + "/Coin_User.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/MapLevel_1.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/MapLevel_2.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/MapLevel_3.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/MapLevel_4.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/MapLevel_5.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/MapLevel_6.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/MapSelection.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/WeaponSystem_Canon.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/WeaponSystem_Defense.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/WeaponSystem_Exploision.xml");
		} catch {
			
		}
		try {
			File.Delete (Application.persistentDataPath+ "/WeaponSystem_Gun.xml");
		} catch {
			
		}
		// The level-config files are deleted through the ModuleClass paths, each inside its own
		// try.
		foreach (string _pathLevelConfig in new string[] { ModuleClass._pathXml_LevelConfig_1, ModuleClass._pathXml_LevelConfig_2, ModuleClass._pathXml_LevelConfig_3, ModuleClass._pathXml_LevelConfig_4, ModuleClass._pathXml_LevelConfig_5, ModuleClass._pathXml_LevelConfig_6 }) {
			try {
				File.Delete (_pathLevelConfig);
			} catch {
				
			}
		}
		// Clears every PlayerPrefs key, including the unlockTom and unlockTracy flags, and Save
		// writes the empty set out before the Slash scene loads.
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.Save ();
		Application.LoadLevel ("Slash");
	}
}
