/*
 * Scales the font size of each assigned gameplay label to the screen height once, in Start. Each
 * size is Screen.height divided by a fixed divisor using integer division, so a smaller divisor
 * gives a larger font and fractions are dropped.
 */
using UnityEngine;

public class Text_Gameplay : MonoBehaviour {
	public UnityEngine.UI.Text screenWin_Text1;
	public UnityEngine.UI.Text creenWin_Text2;
	public UnityEngine.UI.Text creenWin_Text3;
	public UnityEngine.UI.Text creenWin_Title;
	public UnityEngine.UI.Text creenWin_LikeUs;
	public UnityEngine.UI.Text text_Bonus;
	public UnityEngine.UI.Text text_Zombie;
	public UnityEngine.UI.Text text_Level;
	public UnityEngine.UI.Text text_Money;
	public UnityEngine.UI.Text text_Blood;
	public UnityEngine.UI.Text text_Ammo;
	public UnityEngine.UI.Text text_LevelLevel;
	public UnityEngine.UI.Text giftText;
	public UnityEngine.UI.Text _textHind1;
	public UnityEngine.UI.Text _textHind2;
	public UnityEngine.UI.Text _backHind1;
	public UnityEngine.UI.Text _backHind2;
	// Use this for initialization
	void Start () {

		// Every field must be assigned in the Inspector; an unassigned one throws at its line, and
		// every label after it keeps its default size.
		_textHind1.fontSize = Screen.height/55;
		_textHind2.fontSize = Screen.height/55;
		_backHind1.fontSize = Screen.height/35;
		_backHind2.fontSize = Screen.height/35;
		giftText.fontSize=Screen.height/35;
		text_LevelLevel.fontSize=Screen.height/70;
		screenWin_Text1.fontSize=Screen.height/50;
		creenWin_Text2.fontSize=Screen.height/50;
		creenWin_Text3.fontSize=Screen.height/40;
		creenWin_Title.fontSize=Screen.height/32;
		creenWin_LikeUs.fontSize=Screen.height/35;
		text_Bonus.fontSize=Screen.height/50;
		text_Zombie.fontSize=Screen.height/50;
		text_Level.fontSize=Screen.height/35;
		text_Money.fontSize=Screen.height/55;
		// Divisor 30 gives the largest font here: 36 at 1080 pixels high, against 19 for money and
		// ammo at divisor 55.
		text_Blood.fontSize=Screen.height/30;
		text_Ammo.fontSize=Screen.height/55;
	}
}
