/*
 * Scales the chapter-selection labels from screen height once, at Start; most share divisor 40, so
 * they render at one size, 27 at 1080 pixels high.
 */
using UnityEngine;

public class Text_SelecMap : MonoBehaviour {
	public UnityEngine.UI.Text text_Title;
	public UnityEngine.UI.Text text_chap1;
	public UnityEngine.UI.Text text_chap2;
	public UnityEngine.UI.Text text_chap3;
	public UnityEngine.UI.Text text_chap4;
	public UnityEngine.UI.Text text_chap5;
	public UnityEngine.UI.Text text_chap6;
	public UnityEngine.UI.Text text_chap7;
	public UnityEngine.UI.Text text_unlock;
	public UnityEngine.UI.Text _contentUnlock;
	public UnityEngine.UI.Text buton_unlock;
	public UnityEngine.UI.Text button_back;
	public UnityEngine.UI.Text text_CommingSoon;
	// Use this for initialization
	void Start () {
		text_CommingSoon.fontSize = Screen.height/40;
		// The title uses divisor 28, giving 38 at 1080 pixels, the largest in this file.
		text_Title.fontSize = Screen.height/28;
		text_chap1.fontSize=Screen.height/40;
		text_chap2.fontSize=Screen.height/40;
		text_chap3.fontSize=Screen.height/40;
		text_chap4.fontSize=Screen.height/40;
		text_chap5.fontSize=Screen.height/40;
		text_chap6.fontSize=Screen.height/40;
		// The seventh chapter label uses divisor 30 rather than 40, so it is larger than the other
		// six: 36 against 27 at 1080.
		text_chap7.fontSize=Screen.height/30;
		// Divisor 50 makes this the smallest label, 21 at 1080.
		text_unlock.fontSize=Screen.height/50;
		_contentUnlock.fontSize=Screen.height/40;
		buton_unlock.fontSize=Screen.height/40;
		button_back.fontSize=Screen.height/40;
	}
	
	// Update is called once per frame
	void Update () {
	 
	}
}
