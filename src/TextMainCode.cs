/*
 * Sets three label font sizes once, at Start, from screen width: 1920 pixels wide gives 60 for
 * play and 36 for the other two.
 */
using UnityEngine;

public class TextMainCode : MonoBehaviour {
	
	public UnityEngine.UI.Text txt_ButtonPlay;
	public UnityEngine.UI.Text txt_Setting;
	public UnityEngine.UI.Text txt_Moregame;
	// Use this for initialization
	void Start () {

		txt_ButtonPlay.fontSize = Screen.width/32;
		txt_Setting.fontSize = Screen.width/53;
		txt_Moregame.fontSize = Screen.width/53;
	}

}
