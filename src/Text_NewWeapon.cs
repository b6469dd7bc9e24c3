/*
 * Sizes four labels from screen height once, at Start; at 1080 pixels high the integer results are
 * 33, 24, 21 and 30.
 */
using UnityEngine;

public class Text_NewWeapon : MonoBehaviour {
	public UnityEngine.UI.Text text_Congra;
	public UnityEngine.UI.Text text_unlock;
	public UnityEngine.UI.Text text_name;
	public UnityEngine.UI.Text text_button;
	// Use this for initialization
	void Start () {
	
		text_Congra.fontSize = Screen.height/32;
		text_unlock.fontSize=Screen.height/45;
		text_name.fontSize=Screen.height/50;
		text_button.fontSize = Screen.height/35;
	}
	
}
