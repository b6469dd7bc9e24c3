/*
 * Sets font sizes for two groups of labels, reset and info, from screen height once, at Start,
 * with integer division truncating each result.
 */
using UnityEngine;

public class Text_Option : MonoBehaviour {
	public UnityEngine.UI.Text reset_Title;
	public UnityEngine.UI.Text reset_content;
	public UnityEngine.UI.Text reset_back;
	public UnityEngine.UI.Text reset_Reset;
	public UnityEngine.UI.Text info_Title;
	public UnityEngine.UI.Text info_content1;
	public UnityEngine.UI.Text info_conten2;
	public UnityEngine.UI.Text info_back;
	// Use this for initialization
	void Start () {
	
		// Title and content share divisor 22, the largest size here: 49 at 1080 pixels high.
		reset_Title.fontSize=Screen.height/22;
		reset_content.fontSize=Screen.height/22;
		reset_back.fontSize=Screen.height/38;
		reset_Reset.fontSize=Screen.height/38;
		info_Title.fontSize=Screen.height/35;
		// Divisor 55 gives the smallest text here, 19 at 1080.
		info_content1.fontSize=Screen.height/55;
		info_conten2.fontSize=Screen.height/38;
		info_back.fontSize=Screen.height/38;
	}
	
	// Update is called once per frame
	void Update () {
	  
	}
}
