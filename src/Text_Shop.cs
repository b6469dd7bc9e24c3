/*
 * Sizes each shop label from screen height once, in Start, so text keeps a fixed share of the
 * screen across devices. Fields are grouped by screen section, and Start sizes them in matching
 * groups, each as Screen.height divided by a fixed divisor with integer truncation. Nothing is
 * recalculated later, so a resolution change after Start leaves the sizes unchanged.
 */
using UnityEngine;
using UnityEngine.UI;


public class Text_Shop : MonoBehaviour {
	
	//SelectMap
	public UnityEngine.UI.Text text_Chapter_Weapon;
	public UnityEngine.UI.Text text_BarWeapon;
	public UnityEngine.UI.Text text_Barpower;
	public UnityEngine.UI.Text text_Money;

	//ContentWeapon
	public UnityEngine.UI.Text ContentWeapon_Title;
	public UnityEngine.UI.Text ContentWeapon_Conten;
	public UnityEngine.UI.Text ContentWeapon_Back;
	public UnityEngine.UI.Text Tracy_1;
	public UnityEngine.UI.Text Tracy_2;
	public UnityEngine.UI.Text Tracy_3;
	public UnityEngine.UI.Text Tracy_4;
	public UnityEngine.UI.Text Tom_1;
	public UnityEngine.UI.Text Tom_2;
	public UnityEngine.UI.Text Tom_3;
	public UnityEngine.UI.Text Tom_4;

	//screen_AskCoin
	public UnityEngine.UI.Text screen_AskCoin_Content;

	//popup
	public UnityEngine.UI.Text pu_Title;
	public UnityEngine.UI.Text pu_note;
	public UnityEngine.UI.Text pu_coins;
	public UnityEngine.UI.Text pu_Back;

	//Track
	public UnityEngine.UI.Text track1_Title;
	/// <summary>
	/// Each of the six track groups has title, content, price and buy labels, and Start gives every
	/// group the same four divisors.
	/// </summary>
	public UnityEngine.UI.Text track1_conten;
	public UnityEngine.UI.Text track1_price;
	public UnityEngine.UI.Text track1_buy;

	public UnityEngine.UI.Text track2_Title;
	public UnityEngine.UI.Text track2_conten;
	public UnityEngine.UI.Text track2_price;
	public UnityEngine.UI.Text track2_buy;
	
	public UnityEngine.UI.Text track3_Title;
	public UnityEngine.UI.Text track3_conten;
	public UnityEngine.UI.Text track3_price;
	public UnityEngine.UI.Text track3_buy;
	
	public UnityEngine.UI.Text track4_Title;
	public UnityEngine.UI.Text track4_conten;
	public UnityEngine.UI.Text track4_price;
	public UnityEngine.UI.Text track4_buy;

	public UnityEngine.UI.Text track5_Title;
	public UnityEngine.UI.Text track5_conten;
	public UnityEngine.UI.Text track5_price;
	public UnityEngine.UI.Text track5_buy;

	public UnityEngine.UI.Text track6_Title;
	public UnityEngine.UI.Text track6_conten;
	public UnityEngine.UI.Text track6_price;
	public UnityEngine.UI.Text track6_buy;

	public UnityEngine.UI.Text _textInternet;
	public UnityEngine.UI.Text _textBack;
	public UnityEngine.UI.Text _textWatchAds;
	public UnityEngine.UI.Text _buttonBack;
	public UnityEngine.UI.Text _buttonFreeCoin;
	public UnityEngine.UI.Text _buttonFight;
	public UnityEngine.UI.Text _textNote;
	public UnityEngine.UI.Text _textLoading;
	public UnityEngine.UI.Text _textNoBullet;
	// Use this for initialization
	void Start () {
		// Each label must be assigned in the Inspector; an unassigned one throws at its line, and
		// every later label in Start keeps its default size.
		_textNoBullet.fontSize = Screen.height/60;
		_textNote.fontSize = Screen.height/45;
		// Divisor 25 gives 43 at 1080 pixels high, larger than the note's 24 at divisor 45.
		_textLoading.fontSize = Screen.height/25;
		_buttonFight.fontSize=Screen.height/40;
		//SelectMap
		text_Chapter_Weapon.fontSize = Screen.height/40;
		// Divisor 65 gives the smallest fonts in this file: 16 at 1080 pixels high.
		text_BarWeapon.fontSize=Screen.height/65;
		text_Barpower.fontSize=Screen.height/65;
		text_Money.fontSize=Screen.height/35;
		
		//screen_AskCoin
		screen_AskCoin_Content.fontSize=Screen.height/18;
		
		//ContentWeapon
		ContentWeapon_Title.fontSize=Screen.height/34;
		// Divisor 20 gives 54 at 1080 pixels, twice the back label's 27 at divisor 40.
		ContentWeapon_Conten.fontSize=Screen.height/20;
		ContentWeapon_Back.fontSize=Screen.height/40;
		// Parts 1 and 2 use divisor 20 and parts 3 and 4 use divisor 40, and the Tom lines repeat
		// the Tracy ones.
		Tracy_1.fontSize = Screen.height/20;
		Tracy_2.fontSize=Screen.height/20;
		Tracy_3.fontSize=Screen.height/40;
		Tracy_4.fontSize=Screen.height/40;
		Tom_1.fontSize=Screen.height/20;
		Tom_2.fontSize=Screen.height/20;
		Tom_3.fontSize=Screen.height/40;
		Tom_4.fontSize=Screen.height/40;

		//popup
		pu_Title.fontSize=Screen.height/35;
		pu_note.fontSize=Screen.height/25;
		pu_coins.fontSize=Screen.height/40;
		pu_Back.fontSize=Screen.height/45;

		//Track
		track1_Title.fontSize=Screen.height/40;
		// Content at divisor 23 is the largest track text, 46 at 1080 pixels high; price gives 24
		// and buy 19.
		track1_conten.fontSize=Screen.height/23;
		track1_price.fontSize=Screen.height/45;
		track1_buy.fontSize=Screen.height/55;
		
		// These use the same divisors as track one, so all six tracks render alike; changing one
		// group alone makes it differ from the rest.
		track2_Title.fontSize=Screen.height/40;
		track2_conten.fontSize=Screen.height/23;
		track2_price.fontSize=Screen.height/45;
		track2_buy.fontSize=Screen.height/55;

		track3_Title.fontSize=Screen.height/40;
		track3_conten.fontSize=Screen.height/23;
		track3_price.fontSize=Screen.height/45;
		track3_buy.fontSize=Screen.height/55;

		
		track4_Title.fontSize=Screen.height/40;
		track4_conten.fontSize=Screen.height/23;
		track4_price.fontSize=Screen.height/45;
		track4_buy.fontSize=Screen.height/55;

		track5_Title.fontSize=Screen.height/40;
		track5_conten.fontSize=Screen.height/23;
		track5_price.fontSize=Screen.height/45;
		track5_buy.fontSize=Screen.height/55;
		
		track6_Title.fontSize=Screen.height/40;
		track6_conten.fontSize=Screen.height/23;
		track6_price.fontSize=Screen.height/45;
		track6_buy.fontSize=Screen.height/55;

		// The remaining buttons and notices share divisor 45 (24 at 1080 pixels), except the
		// internet text at 40 (27).
		_textInternet.fontSize = Screen.height/40;
		_textBack.fontSize = Screen.height/45 ;
		_textWatchAds.fontSize = Screen.height/45;
		_buttonBack.fontSize = Screen.height/45;
		_buttonFreeCoin.fontSize = Screen.height/45;
	}
}
