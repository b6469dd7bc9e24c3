/*
 * Shows the chapter-unlocked screen. On start it stops the music, plays the unlock sound, and
 * fills the title, caption and map image for the world in Select_Map_MainCode._nameWorld. The next
 * button, or Escape, moves that static on to the following world and loads its level-selection
 * scene, or the menu after World6.
 */
using UnityEngine.UI;
using UnityEngine;

public class NewChap_MainCode : MonoBehaviour {

	public Sprite[] _iconMap = new Sprite[5];
	// Use this for initialization
	void Start () {
		GameObject.Find ("A_Music(Clone)").GetComponent <AudioSource>().Stop ();
		GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode> ().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode> ()._soundUnlockChap);
		try {
			// Movement and timers driven by Time.deltaTime stand still while timeScale is 0, so
			// normal speed is set here; the empty catch drops any exception.
			Time.timeScale = 1;
		} catch {
			
		}
		// World1 to World5 use _iconMap entries 0 to 4; World6 keeps the image as set in the
		// scene, and a name outside these cases changes no text.
		switch (Select_Map_MainCode._nameWorld) {
			case "World1" :
				GameObject.Find ("Text_Name").GetComponent <Text> ().text = "Gold of Dead";
				GameObject.Find ("Text_MapSelection").GetComponent <Text> ().text = "UNLOCKED CHAPTER II";
				GameObject.Find ("Image_Map_1").GetComponent <Image> ().sprite = _iconMap [0];
				break;
			case "World2" :
				GameObject.Find ("Text_Name").GetComponent <Text> ().text = "Death on battlefield";
				GameObject.Find ("Text_MapSelection").GetComponent <Text> ().text = "UNLOCKED CHAPTER III";
				GameObject.Find ("Image_Map_1").GetComponent <Image> ().sprite = _iconMap [1];
				break;
			case "World3" :
				GameObject.Find ("Text_Name").GetComponent <Text> ().text = "Desert of death";
				GameObject.Find ("Text_MapSelection").GetComponent <Text> ().text = "UNLOCKED CHAPTER IV";
				GameObject.Find ("Image_Map_1").GetComponent <Image> ().sprite = _iconMap [2];
				break;
			case "World4" :
				GameObject.Find ("Text_Name").GetComponent <Text> ().text = "Teample of death";
				GameObject.Find ("Text_MapSelection").GetComponent <Text> ().text = "UNLOCKED CHAPTER V";
				GameObject.Find ("Image_Map_1").GetComponent <Image> ().sprite = _iconMap [3];
				break;
			case "World5" :
				GameObject.Find ("Text_Name").GetComponent <Text> ().text = "forest of death";
				GameObject.Find ("Text_MapSelection").GetComponent <Text> ().text = "UNLOCKED CHAPTER VI";
				GameObject.Find ("Image_Map_1").GetComponent <Image> ().sprite = _iconMap [4];
				break;
			case "World6" :
				GameObject.Find ("Text_Name").GetComponent <Text> ().text = "THE END";
				GameObject.Find ("Text_MapSelection").GetComponent <Text> ().text = "THIS IS AMAZING! YOU ARE BOSS!";
				break;
		}
	}
	// Update is called once per frame
	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so a held key loads one scene.
		// Function_ButtonNext plays the back sound.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Function_ButtonNext ();
		}
	}
	public void Function_ButtonNext () {
		GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Sound_ButtonBack);
		// _nameWorld is static, so the value written before the load is what the next selection
		// scene reads; an unknown name loads nothing, though the sound still plays.
		switch (Select_Map_MainCode._nameWorld) {
			case "World1" :
				Select_Map_MainCode._nameWorld = "World2";
				Application.LoadLevel ("Select_Level_2");
				break;
			case "World2" :
				Select_Map_MainCode._nameWorld = "World3";
				Application.LoadLevel ("Select_Level_3");
				break;
			case "World3" :
				Select_Map_MainCode._nameWorld = "World4";
				Application.LoadLevel ("Select_Level_4");
				break;
			case "World4" :
				Select_Map_MainCode._nameWorld = "World5";
				Application.LoadLevel ("Select_Level_5");
				break;
			case "World5" :
				Select_Map_MainCode._nameWorld = "World6";
				Application.LoadLevel ("Select_Level_6");
				break;
			case "World6" :
				// World6 has no later world, so _nameWorld is left as it is.
				Application.LoadLevel ("Menu");
				break;
		}
	}
}
