/*
 * Drives one weapon slot in the shop. Function_LoadData reads the weapon's stats from the string
 * dictionaries on Shop_MainCode, picked by WeaponName and keyed by NumSTT, and uses them to draw
 * the slot's buttons, star level, ammo count and lock state. Start loads each category's equipped
 * index from PlayerPrefs into static fields that every slot shares, sizes the texts to the screen,
 * then draws the slot. The button handlers change the shared dictionaries and
 * Shop_MainCode._CoinOfUser and update a power panel that they find by name in the scene. The
 * unlock, upgrade and ammo paths end by calling Function_LoadData again, so the slot shows the new
 * values; numbers are stored as strings and parsed at each use.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One instance sits on each shop slot. Function_Equieped finds the other slots of a category by
/// the name Track_Shop_&lt;WeaponName&gt;_&lt;index+1&gt;, so slot GameObjects must follow that
/// naming for the equip reset to reach them.
/// </summary>
public class Shop_Track_MainCode : MonoBehaviour {

	//chi so vu khi item
	public string WeaponName;
	/// <summary>
	/// Zero-based index added to every dictionary key, so NumSTT 2 reads "LevelSung_2",
	/// "GiaUpgrade_2" and so on. WeaponName chooses the dictionary, and only the exact strings
	/// "Gun", "Canon", "Exploision" and "Defense" match a branch; any other value runs only the
	/// steps that sit outside the branches.
	/// </summary>
	public int NumSTT;
	/// <summary>
	/// Shown only for an owned weapon. Its caption and opacity mark whether this slot is the
	/// equipped one: full white with "EQUIPED", or faded with "EQUIP".
	/// </summary>
	public GameObject Button_Equieq;
	/// <summary>
	/// One button handles both unlocking and upgrading. Function_LoadData rewrites its Text_Content
	/// and Text_Price children to match the stored level, and Function_ButtonBuy uses the same
	/// level to choose what happens on a press.
	/// </summary>
	public GameObject Button_UnLockAndBuy;
	/// <summary>
	/// Its Text_Price child shows the clip price, or "MAX" once the stored ammo equals capacity.
	/// </summary>
	public GameObject Button_BuyAmmo;
	public GameObject TextNameWeapon;
	/// <summary>
	/// Filled from the UnlockOLevel_ entry while the weapon is locked, and hidden once it is owned.
	/// </summary>
	public GameObject TextUnlockAtLevel;
	/// <summary>
	/// Indexed directly by the stored level, so the levels this code writes (0 to 7) need all eight
	/// entries. The upgrade path stops at 7, which keeps the index inside the array.
	/// </summary>
	public Sprite[] _starSprire = new Sprite[8];
	public GameObject Image_LevelStar;
	/// <summary>
	/// Background for an owned slot that is not equipped. Function_Equieped also puts it back on
	/// the other owned slots when a different weapon is equipped.
	/// </summary>
	public Sprite _SpriteUnlocked;
	/// <summary>
	/// Background while LevelSung_ is 0.
	/// </summary>
	public Sprite _SpriteUnLock;
	/// <summary>
	/// Background of the equipped slot. It is always set together with enabling the slot's
	/// Animator.
	/// </summary>
	public Sprite _SpriteBlue;
	/// <summary>
	/// Prefab cloned under Image_Coin on each purchase. Its Text shows the amount charged, for
	/// example "- 300".
	/// </summary>
	public GameObject _prePrice;

	/// <summary>
	/// These four are static, so every slot shares them. Each holds the equipped weapon's index
	/// plus one for its category; Function_Equieped writes them, and Function_BuyAmmo subtracts one
	/// to reach the equipped weapon's ammo entry.
	/// </summary>
	public static int DuocSuDung_Gun = 1;
	public static int DuocSuDung_Canon = 1;
	public static int DuocSuDung_Exploision = 1;
	public static int DuocSuDung_Defense = 1;

	/// <summary>
	/// Parent of the Text_Ammo, Image_Lock and Image_Icon children, which the methods look up by
	/// name each time they are needed.
	/// </summary>
	public GameObject IconGroup;
	float _powerWeaponNow;


	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a key that was never saved. Stored values are index plus
	/// one, so 0 means nothing saved yet and is mapped to 1, the first weapon. Every slot runs this
	/// and reloads the same shared statics.
	/// </summary>
	void Start () {
		//Tai len cac nguoi dang su dung hien tai
		DuocSuDung_Canon    = PlayerPrefs.GetInt ("DuocSuDung_Canon");
		DuocSuDung_Gun      = PlayerPrefs.GetInt ("DuocSuDung_Gun");
		DuocSuDung_Defense  = PlayerPrefs.GetInt ("DuocSuDung_Defense");
		DuocSuDung_Exploision = PlayerPrefs.GetInt ("DuocSuDung_Exploision");
		if (DuocSuDung_Gun == 0) {
			DuocSuDung_Gun = 1;
		}
		if (DuocSuDung_Canon == 0) {
			DuocSuDung_Canon = 1;
		}
		if (DuocSuDung_Exploision == 0) {
			DuocSuDung_Exploision = 1;
		}
		if (DuocSuDung_Defense == 0) {
			DuocSuDung_Defense = 1;
		}
		// Font sizes follow screen height with integer division. On a screen 1080 pixels high, the
		// name gets 1080/35 = 30, the unlock and button captions 43, the price labels 24 and the
		// ammo count 60.
		TextNameWeapon.GetComponent<Text> ().fontSize = Screen.height / 35;
		TextUnlockAtLevel.GetComponent<Text> ().fontSize = Screen.height / 25;
		// FindChild matches direct children by name, so Text_Content and Text_Price must sit
		// directly under their buttons.
		Button_BuyAmmo.transform.FindChild ("Text_Content").GetComponent<Text> ().fontSize = Screen.height / 25;
		Button_BuyAmmo.transform.FindChild ("Text_Price").GetComponent<Text> ().fontSize = Screen.height / 45;
		Button_UnLockAndBuy.transform.FindChild ("Text_Content").GetComponent<Text> ().fontSize = Screen.height / 25;
		Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().fontSize = Screen.height / 45;
		// GetComponentInChildren returns the first Text under the Equip button, which is the
		// caption the other methods also rewrite.
		Button_Equieq.GetComponentInChildren<Text> ().fontSize = Screen.height / 45;
		IconGroup.transform.FindChild ("Text_Ammo").GetComponent<Text> ().fontSize = Screen.height / 18;

		// Called last so the texts sized above are filled with the current dictionary values.
		Function_LoadData ();
	}


	/// <summary>
	/// Redraws the slot from the dictionary chosen by WeaponName. It writes only to the UI and
	/// never to the dictionaries, which is why every purchase handler can call it to refresh. Each
	/// branch first applies the owned look (level above 0) or the locked look, then the "MAX"
	/// overrides, and the method always ends by refreshing the shared coin label.
	/// </summary>
	public void Function_LoadData()
	{
		if (WeaponName == "Gun") {
			TextNameWeapon.GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Gun ["TenSung_" + NumSTT.ToString ()];

			// A level above 0 means owned. Level 0 is the locked state, which the unlock path of
			// Function_ButtonBuy raises to 1.
			if (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["LevelSung_" + NumSTT.ToString ()]) > 0) {
				
				// The star image follows the level directly: level 3 shows _starSprire[3].
				Image_LevelStar.GetComponent<Image> ().sprite = _starSprire [int.Parse (Shop_MainCode.Dic_Weapon_Gun ["LevelSung_" + NumSTT.ToString ()])];


				// Set first so the equipped check further down can replace it with _SpriteBlue.
				this.GetComponent<Image> ().sprite = _SpriteUnlocked;

				// An owned weapon's button shows the next upgrade cost from GiaUpgrade_, which
				// Function_ButtonBuy raises after every upgrade.
				Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Gun ["GiaUpgrade_" + NumSTT.ToString ()];
				Button_UnLockAndBuy.transform.FindChild ("Text_Content").GetComponent<Text> ().text = "UPGRADE";



				// The slot named Track_Shop_Gun_1 is handled as the free gun. It shows "FREE" in
				// place of an ammo count, and this branch leaves Button_BuyAmmo in whatever active
				// state it already had.
				if (this.gameObject.name != "Track_Shop_Gun_1") {
					TextUnlockAtLevel.SetActive(false);
					Button_BuyAmmo.SetActive (true);
					Button_BuyAmmo.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Gun ["GiaBangDan_" + NumSTT.ToString ()];
					// The ammo label holds the raw SoDanHienCo_ string. Function_ButtonBuy and
					// Function_Equieped compare this label with "0" to decide whether to show the
					// no-bullet note.
					IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Gun ["SoDanHienCo_" + NumSTT.ToString()];
				}
				else
				{
					TextUnlockAtLevel.SetActive(false);
					IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text = "FREE";
				}

				// Setting alpha to 0 hides the padlock but leaves its GameObject active.
				IconGroup.transform.Find ("Image_Lock").GetComponent<Image> ().color = new Color(1,1,1,0);

				//kiem tra su dung thi hien vien xanh len
				Button_Equieq.SetActive (true);
				// Only the exact string "yes" marks the equipped weapon. Function_Equieped writes
				// "yes" for one index and "no" for every other index.
				if (Shop_MainCode.Dic_Weapon_Gun ["Use_" + NumSTT.ToString()] == "yes") {
					Button_Equieq.GetComponent<Image> ().color = Color.white;
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIPED";
					// The pulse Animator and blue sprite are switched on only here. Switching them
					// off on slots that stop being equipped is done by Function_Equieped, not by
					// this method.
					this.GetComponent<Animator> ().enabled = true;
					this.GetComponent<Image> ().sprite = _SpriteBlue;
				} else {
					// An owned gun that is not equipped keeps its Equip button visible at 30%
					// opacity; the other categories use 40%.
					Button_Equieq.GetComponent<Image> ().color = new Color (1, 1, 1, 0.3f);
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIP";
				}
			}
		
			else {
				// Locked: show the unlock price and the level requirement, hide the equip and ammo
				// buttons, blank the ammo label and stop the icon animation. Function_ButtonBuy
				// restarts that Animator when the weapon is bought.
				this.GetComponent<Image> ().sprite = _SpriteUnLock;
				Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Gun ["GiaUnlock_" + NumSTT.ToString ()];
				Button_UnLockAndBuy.transform.FindChild ("Text_Content").GetComponent<Text> ().text = "UNLOCK NOW";
				Button_Equieq.SetActive (false);
				Button_BuyAmmo.SetActive (false);
				// The requirement text is shown exactly as stored, with no formatting added.
				TextUnlockAtLevel.GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Gun ["UnlockOLevel_" + NumSTT.ToString ()];
				IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text = string.Empty;

				// Stops the icon's Animator while locked; only the unlock paths of
				// Function_ButtonBuy enable it again.
				IconGroup.transform.Find ("Image_Icon").GetComponent<Animator> ().enabled = false;
			}
			//neu sung max
			if (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["LevelSung_" + NumSTT.ToString ()]) == 7) {
				// Runs after the owned/locked branch so that "MAX" overwrites the upgrade price
				// set there once the level reaches 7, the cap Function_ButtonBuy enforces.
				Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "MAX";
			}
			//neu so luong dan max
			if (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SoDanHienCo_" + NumSTT.ToString ()]) == int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SoBangDanToiDa_" + NumSTT.ToString ()]) * int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SoDanToiDaTrongBang_" + NumSTT.ToString ()])) {
				// Capacity is clips times rounds per clip. With SoBangDanToiDa_ 5 and
				// SoDanToiDaTrongBang_ 30, the label reads "MAX" only when SoDanHienCo_ is exactly
				// 150. The check also runs for locked guns, whose ammo button was hidden above.
				Button_BuyAmmo.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "MAX";
			}

		} else if (this.WeaponName == "Canon") {
			// Follows the Gun branch, with two differences: every owned canon shows Button_BuyAmmo
			// and its ammo count, and the special slot is the locked Track_Shop_Canon_1, whose
			// unlock price reads "FREE".
			TextNameWeapon.GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Canon ["TenSung_" + NumSTT.ToString ()];

			if (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["LevelSung_" + NumSTT.ToString ()]) > 0) {

				Image_LevelStar.GetComponent<Image> ().sprite = _starSprire [int.Parse (Shop_MainCode.Dic_Weapon_Canon ["LevelSung_" + NumSTT.ToString ()])];


				this.GetComponent<Image> ().sprite = _SpriteUnlocked;


				Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Canon ["GiaUpgrade_" + NumSTT.ToString ()];
				Button_UnLockAndBuy.transform.FindChild ("Text_Content").GetComponent<Text> ().text = "UPGRADE";
				// Owned weapons hide the level requirement.
				TextUnlockAtLevel.SetActive(false);

				Button_BuyAmmo.SetActive (true);
				Button_BuyAmmo.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Canon ["GiaBangDan_" + NumSTT.ToString ()];
				IconGroup.transform.Find ("Image_Lock").GetComponent<Image> ().color = new Color(1,1,1,0);
				// Shows the stored round count; the "MAX" check below may replace the price on the
				// ammo button.
				IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Canon ["SoDanHienCo_" + NumSTT.ToString ()];

				//kiem tra su dung thi hien vien xanh len
				Button_Equieq.SetActive (true);
				if (Shop_MainCode.Dic_Weapon_Canon ["Use_" + NumSTT.ToString ()] == "yes") {
					Button_Equieq.GetComponent<Image> ().color = Color.white;
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIPED";
					this.GetComponent<Animator> ().enabled = true;
					this.GetComponent<Image> ().sprite = _SpriteBlue;
				} else {
					// Faded at 40% opacity while owned but not equipped.
					Button_Equieq.GetComponent<Image> ().color = new Color (1, 1, 1, 0.4f);
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIP";
				}

				

			}

			else {
				this.GetComponent<Image> ().sprite = _SpriteUnLock;
				// Only the price label changes for this slot. Function_ButtonBuy still checks
				// GiaUnlock_ when the button is pressed.
				if (this.gameObject.name == "Track_Shop_Canon_1") {
					Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "FREE";
				}
				else
				{
					Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Canon ["GiaUnlock_" + NumSTT.ToString ()];

				}
				Button_UnLockAndBuy.transform.FindChild ("Text_Content").GetComponent<Text> ().text = "UNLOCK NOW";
				Button_Equieq.SetActive (false);
				Button_BuyAmmo.SetActive (false);
				TextUnlockAtLevel.GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Canon ["UnlockOLevel_" + NumSTT.ToString ()];
				IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text = string.Empty;

				// Icon animation stays off until the canon is bought.
				IconGroup.transform.Find ("Image_Icon").GetComponent<Animator> ().enabled = false;
			}
			//neu sung max
			if (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["LevelSung_" + NumSTT.ToString ()]) == 7) {
				// Replaces the upgrade price once the canon reaches level 7.
				Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "MAX";
			}
			//neu so luong dan max
			if (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SoDanHienCo_" + NumSTT.ToString ()]) == int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SoBangDanToiDa_" + NumSTT.ToString ()]) * int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SoDanToiDaTrongBang_" + NumSTT.ToString ()])) {
				// Same capacity rule as guns: clips times rounds per clip must equal the count
				// held.
				Button_BuyAmmo.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "MAX";
			}
		} else if (WeaponName == "Exploision") {
			// Explosives keep ammo as a single total. The capacity check further down compares
			// SoDanHienCo_ with SoDanToiDa_ directly instead of multiplying clips by rounds.
			TextNameWeapon.GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Exploision ["TenSung_" + NumSTT.ToString ()];

			if (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["LevelSung_" + NumSTT.ToString ()]) > 0) {

				Image_LevelStar.GetComponent<Image> ().sprite = _starSprire [int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["LevelSung_" + NumSTT.ToString ()])];


				this.GetComponent<Image> ().sprite = _SpriteUnlocked;


				Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Exploision ["GiaUpgrade_" + NumSTT.ToString ()];
				Button_UnLockAndBuy.transform.FindChild ("Text_Content").GetComponent<Text> ().text = "UPGRADE";

				Button_BuyAmmo.SetActive (true);

				// For explosives, GiaBangDan_ is the price of one round, because Function_BuyAmmo
				// adds a single round per press.
				Button_BuyAmmo.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Exploision ["GiaBangDan_" + NumSTT.ToString ()];
				//kiem tra su dung thi hien vien xanh len
				Button_Equieq.SetActive (true);
				if (Shop_MainCode.Dic_Weapon_Exploision ["Use_" + NumSTT.ToString ()] == "yes") {
					Button_Equieq.GetComponent<Image> ().color = Color.white;
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIPED";
					this.GetComponent<Animator> ().enabled = true;
					this.GetComponent<Image> ().sprite = _SpriteBlue;
				} else {
					Button_Equieq.GetComponent<Image> ().color = new Color (1, 1, 1, 0.4f);
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIP";
				}
				// The level requirement is hidden once the explosive is owned, after the equip
				// styling is applied.
				TextUnlockAtLevel.SetActive(false);

				IconGroup.transform.Find ("Image_Lock").GetComponent<Image> ().color = new Color(1,1,1,0);
				// Shows the explosive's current round total.
				IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Exploision ["SoDanHienCo_" + NumSTT.ToString ()];
			}

			else {
				
				this.GetComponent<Image> ().sprite = _SpriteUnLock;
				// Track_Shop_Exploision_1 shows "FREE" as its unlock price while locked.
				if (this.gameObject.name == "Track_Shop_Exploision_1") {
					Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "FREE";
				}
				else
				{
					Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Exploision ["GiaUnlock_" + NumSTT.ToString ()];

				}
				Button_UnLockAndBuy.transform.FindChild ("Text_Content").GetComponent<Text> ().text = "UNLOCK NOW";
				Button_Equieq.SetActive (false);
				Button_BuyAmmo.SetActive (false);
				TextUnlockAtLevel.GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Exploision ["UnlockOLevel_" + NumSTT.ToString ()];
				IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text = string.Empty;
				// Icon animation stays off until the explosive is bought.
				IconGroup.transform.Find ("Image_Icon").GetComponent<Animator> ().enabled = false;


			}
			//neu sung max
			if (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["LevelSung_" + NumSTT.ToString ()]) == 7) {
				// Replaces the upgrade price at level 7.
				Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "MAX";
			}
			//neu so luong dan max
			if (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SoDanHienCo_" + NumSTT.ToString ()]) == int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SoDanToiDa_" + NumSTT.ToString ()])) {
				// The explosive is full when its count equals SoDanToiDa_; for example, 3 of 3
				// shows "MAX".
				Button_BuyAmmo.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "MAX";
			}
		} else if (WeaponName == "Defense") {
			// Defense items have no ammo. Owned slots neither show nor fill an ammo count, and
			// only the level cap can set "MAX".
			TextNameWeapon.GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Defense ["TenSung_" + NumSTT.ToString ()];

			if (int.Parse (Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + NumSTT.ToString ()]) > 0) {

				// Star sprite for the defense level, indexed the same way as the weapons.
				Image_LevelStar.GetComponent<Image> ().sprite = _starSprire [int.Parse (Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + NumSTT.ToString ()])];


				this.GetComponent<Image> ().sprite = _SpriteUnlocked;


				Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Defense ["GiaUpgrade_" + NumSTT.ToString ()];
				Button_UnLockAndBuy.transform.FindChild ("Text_Content").GetComponent<Text> ().text = "UPGRADE";


				//kiem tra su dung thi hien vien xanh len
				Button_Equieq.SetActive (true);
				// Same "yes" check as the other categories, driven by Function_Equieped.
				if (Shop_MainCode.Dic_Weapon_Defense ["Use_" + NumSTT.ToString ()] == "yes") {
					Button_Equieq.GetComponent<Image> ().color = Color.white;
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIPED";
					this.GetComponent<Animator> ().enabled = true;
					this.GetComponent<Image> ().sprite = _SpriteBlue;
				} else {
					Button_Equieq.GetComponent<Image> ().color = new Color (1, 1, 1, 0.4f);
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIP";
				}
				TextUnlockAtLevel.SetActive(false);

				// Hides the padlock once the defense item is owned.
				IconGroup.transform.Find ("Image_Lock").GetComponent<Image> ().color = new Color(1,1,1,0);

			}

			else {
				this.GetComponent<Image> ().sprite = _SpriteUnLock;
				// Defense has no free slot, so every locked defense item in this branch shows its
				// GiaUnlock_ price.
				Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "$ " + Shop_MainCode.Dic_Weapon_Defense ["GiaUnlock_" + NumSTT.ToString ()];
				Button_UnLockAndBuy.transform.FindChild ("Text_Content").GetComponent<Text> ().text = "UNLOCK NOW";
				Button_Equieq.SetActive (false);
				TextUnlockAtLevel.GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Defense ["UnlockOLevel_" + NumSTT.ToString ()];
				IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text = string.Empty;
				// Icon animation stays off while locked.
				IconGroup.transform.Find ("Image_Icon").GetComponent<Animator> ().enabled = false;


			}
			//neu sung max
			if (int.Parse (Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + NumSTT.ToString ()]) == 7) {
				// "MAX" at level 7 replaces the upgrade price.
				Button_UnLockAndBuy.transform.FindChild ("Text_Price").GetComponent<Text> ().text = "MAX";
			}

		}

		// The balance shown is _CoinOfUser minus GoogleAdmobMainCode._intRamdomCoin, the same
		// difference every affordability check in this file compares against. The label is found
		// by name, so it must be active when this runs.
		GameObject.Find ("Text_Coin").GetComponent<Text> ().text = (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin).ToString()+ " $";
	}

	//nut mua sung + bang dan.
	public void Function_ButtonBuy()
	{
		// Handles the combined unlock/upgrade button. An owned weapon is upgraded when the balance
		// covers GiaUpgrade_ and the level is below 7. A locked weapon is unlocked at GiaUnlock_,
		// and canons and explosives are first gated on a PlayerPrefs flag. After every branch, the
		// no-bullet note is synced with this slot's ammo label.
		if (WeaponName == "Gun") {
			// Logs the slot index on every Gun press.
			Debug.Log ("Unlog "+ NumSTT);
			if (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["LevelSung_" + NumSTT.ToString ()]) > 0) {
				// Affordability is tested before the level cap. So a maxed weapon with too little
				// money gets the ask-coin screen, not the max sound.
				if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= int.Parse (Shop_MainCode.Dic_Weapon_Gun ["GiaUpgrade_" + NumSTT.ToString ()])) {
					//neu chua max
					if(int.Parse (Shop_MainCode.Dic_Weapon_Gun ["LevelSung_" + NumSTT.ToString ()])<7)
					{
						// The sound object is looked up by the name A_Sound(Clone) on each use,
						// and the clip is read from a field on its Audio_MainCode.
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyWeapon);
						// Charges the upgrade price taken from GiaUpgrade_ before it is raised.
						Shop_MainCode._CoinOfUser -= int.Parse (Shop_MainCode.Dic_Weapon_Gun ["GiaUpgrade_" + NumSTT.ToString ()]);

						// The floating "- price" label is created before GiaUpgrade_ is raised
						// below, so it shows the amount actually charged.
						GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
						_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
						_textPrice.GetComponent<Text> ().text = "- " + int.Parse (Shop_MainCode.Dic_Weapon_Gun ["GiaUpgrade_" + NumSTT.ToString ()]);


						// The level goes up first, and the new level drives the price step. At
						// price 1000 going from level 2 to 3, GiaUpgrade_ becomes 1000 + 600*3 =
						// 2800.
						Shop_MainCode.Dic_Weapon_Gun ["LevelSung_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["LevelSung_" + NumSTT.ToString ()]) + 1).ToString ();
						Shop_MainCode.Dic_Weapon_Gun ["GiaUpgrade_" + NumSTT.ToString ()]    = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["GiaUpgrade_" + NumSTT.ToString ()])+600*int.Parse (Shop_MainCode.Dic_Weapon_Gun ["LevelSung_" + NumSTT.ToString()])).ToString();

						// The damage gained per upgrade depends on the slot index: gun 0 gains 10
						// and gun 7 gains 100. An index outside 0 to 7 matches no case and gains
						// nothing.
						switch (NumSTT) {
						case 0:
							Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()]) + 10).ToString ();
							break;
						case 1:
							Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()]) + 20).ToString ();
							break;
						case 2:
							Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()]) + 30).ToString ();
							break;
						case 3:
							Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()]) + 40).ToString ();
							break;
						case 4:
							Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()]) + 50).ToString ();
							break;
						case 5:
							Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()]) + 60).ToString ();
							break;
						case 6:
							Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()]) + 70).ToString ();
							break;
						case 7:
							Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()]) + 100).ToString ();
							break;
						}

						//Cap nhat du lieu o man hinh choi

						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;

						// maxValue is set to 1000 on the line above before this assignment. Slider
						// clamps value into its range, so a damage of 1200 fills the bar while
						// Text_NumPower still shows 1200.
						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()]);

						GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()];
						GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
						// The preview copies the sprite from this slot's Image_Back/Image_Icon
						// child.
						GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
					}
					//neu max roi thi thong bao
					else
					{
						// Already at level 7: only the no-bullet sound plays, and the price and
						// level stay as they are.
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundNoBullet);//phat am thanh het dan
					}
					// Refreshes after either outcome, so the stars, the price and the "MAX" labels
					// follow the new level.
					Function_LoadData ();

				} else {
					// Too little money: an error sound plays, then the ask-coin screen opens
					// through the Shop_MainCode on the object named Code.
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().SoundXit);
					GameObject.Find("Code").GetComponent<Shop_MainCode>().Function_ShowScreen(GameObject.Find("Code").GetComponent<Shop_MainCode>().ScreenAskCoin);
				}

			}

			//neu chua mua
			else {
				//neu du tien thi mua
				if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= int.Parse (Shop_MainCode.Dic_Weapon_Gun ["GiaUnlock_" + NumSTT.ToString ()])) {
					

					// Restarts the icon animation that Function_LoadData stopped while the gun was
					// locked.
					IconGroup.transform.Find ("Image_Icon").GetComponent<Animator> ().enabled = true;
					
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyWeapon);
					// Charges the unlock price; the label below shows the same GiaUnlock_ value.
					Shop_MainCode._CoinOfUser -= int.Parse (Shop_MainCode.Dic_Weapon_Gun ["GiaUnlock_" + NumSTT.ToString ()]);

					GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
					_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
					_textPrice.GetComponent<Text> ().text = "- " + int.Parse (Shop_MainCode.Dic_Weapon_Gun ["GiaUnlock_" + NumSTT.ToString ()]);

					// Unlocking sets the level to 1 and leaves GiaUpgrade_ and SatThuong_
					// unchanged, so the first upgrade costs whatever GiaUpgrade_ already holds.
					Shop_MainCode.Dic_Weapon_Gun ["LevelSung_" + NumSTT.ToString ()]    = 1.ToString();
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()]);
					GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString ()];
					GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
					GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
					// Redraws the slot in its owned state.
					Function_LoadData ();
				} else {
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().SoundXit);
					// Unaffordable unlocks open the same ask-coin screen as unaffordable upgrades.
					GameObject.Find("Code").GetComponent<Shop_MainCode>().Function_ShowScreen(GameObject.Find("Code").GetComponent<Shop_MainCode>().ScreenAskCoin);
				}
			}
		

		}
		else if (this.WeaponName == "Canon") {
			//neu da mua roi vũ khí
			if (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["LevelSung_" + NumSTT.ToString ()]) > 0) {
				// The canon upgrade path matches the gun path; only the damage gains differ.
				if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= int.Parse (Shop_MainCode.Dic_Weapon_Canon ["GiaUpgrade_" + NumSTT.ToString ()])) {
					
					//neu chua max vũ khí
					if(int.Parse (Shop_MainCode.Dic_Weapon_Canon ["LevelSung_" + NumSTT.ToString ()])<7)
					{
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyWeapon);
						Shop_MainCode._CoinOfUser -= int.Parse (Shop_MainCode.Dic_Weapon_Canon ["GiaUpgrade_" + NumSTT.ToString ()]);

						GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
						_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
						_textPrice.GetComponent<Text> ().text = "- " + int.Parse (Shop_MainCode.Dic_Weapon_Canon ["GiaUpgrade_" + NumSTT.ToString ()]);

						Shop_MainCode.Dic_Weapon_Canon ["LevelSung_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["LevelSung_" + NumSTT.ToString ()]) + 1).ToString ();
						Shop_MainCode.Dic_Weapon_Canon ["GiaUpgrade_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["GiaUpgrade_" + NumSTT.ToString ()])+600*int.Parse (Shop_MainCode.Dic_Weapon_Canon ["LevelSung_" + NumSTT.ToString()])).ToString();

						// Canon gains vary by slot, from 17 to 128, and the cases cover indices 0
						// to 8.
						switch (NumSTT) {
						case 0:
							Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]) + 128).ToString ();
							break;
						case 1:
							Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]) + 121).ToString ();
							break;
						case 2:
							Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]) + 17).ToString ();
							break;
						case 3:
							Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]) + 114).ToString ();
							break;
						case 4:
							Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]) + 17).ToString ();
							break;
						case 5:
							Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]) + 120).ToString ();
							break;
						case 6:
							Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]) + 114).ToString ();
							break;
						case 7:
							Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]) + 120).ToString ();
							break;
						case 8:
							Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]) + 120).ToString ();
							break;
						}

						//Cap nhat du lieu o man hinh choi

						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;

						// Slider value is clamped to the 1000 maximum set above; the text keeps
						// the exact number.
						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]);

						GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()];
						GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
						GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
					}
					//neu da max roi
					else {
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundNoBullet);//phat am thanh het dan
					}
					// Refreshes after an upgrade or a maxed press alike.
					Function_LoadData ();

				} else {
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().SoundXit);
					GameObject.Find("Code").GetComponent<Shop_MainCode>().Function_ShowScreen(GameObject.Find("Code").GetComponent<Shop_MainCode>().ScreenAskCoin);
				}
			}
			//neu chua mua vu khi
			else {
				// A locked canon can be bought only when the decrypted PlayerPrefs string under
				// "unlockTom" equals "yes". Otherwise the unlock screen opens whatever the balance
				// is, and no coins are taken.
				if(ClassEnCryptDecrypt.Function_Decrypt(PlayerPrefs.GetString("unlockTom")) != "yes")
				{
					// The screen is activated before the GameObject.Find on the next line, because
					// Find returns only active objects.
					GameObject.Find("Code").GetComponent<Shop_MainCode>()._screenUnlockTom.SetActive(true);
					GameObject.Find("ScreenAskUnLockTom").transform.FindChild("BackGround").transform.FindChild("Text_Content").GetComponent<Text>().text = "You can buy this weapon when this Hero's weapon gets ready!";
				}
				else
				{
					//neu du tien thi mua
					if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= int.Parse (Shop_MainCode.Dic_Weapon_Canon ["GiaUnlock_" + NumSTT.ToString ()])) {
					
						// Restarts the icon animation for the newly bought canon.
						IconGroup.transform.Find ("Image_Icon").GetComponent<Animator> ().enabled = true;
						
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyWeapon);
						Shop_MainCode._CoinOfUser -= int.Parse (Shop_MainCode.Dic_Weapon_Canon ["GiaUnlock_" + NumSTT.ToString ()]);

						GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
						_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
						_textPrice.GetComponent<Text> ().text = "- " + int.Parse (Shop_MainCode.Dic_Weapon_Canon ["GiaUnlock_" + NumSTT.ToString ()]);
						// The unlocked canon starts at level 1 with its stored SatThuong_ and
						// GiaUpgrade_ unchanged.
						Shop_MainCode.Dic_Weapon_Canon ["LevelSung_" + NumSTT.ToString ()]    = 1.ToString();
						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;
						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()]);
						GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString ()];
						GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
						GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
						// Redraws the slot as owned.
						Function_LoadData ();
					} else {
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().SoundXit);
						GameObject.Find("Code").GetComponent<Shop_MainCode>().Function_ShowScreen(GameObject.Find("Code").GetComponent<Shop_MainCode>().ScreenAskCoin);
					}
				}
			}
		}



		//neu la vu khi bomb
		else if (WeaponName == "Exploision") {
			//neu da mua roi va chua max thi thang cap
			if (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["LevelSung_" + NumSTT.ToString ()]) > 0) {
				// Explosive upgrades follow the same check order: affordability first, then the
				// level cap.
				if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["GiaUpgrade_" + NumSTT.ToString ()])) {
					
					//neu chua max vu khi
					if(int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["LevelSung_" + NumSTT.ToString ()])<7)
					{
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyWeapon);
						Shop_MainCode._CoinOfUser -= int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["GiaUpgrade_" + NumSTT.ToString ()]);

						GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
						_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
						_textPrice.GetComponent<Text> ().text = "- " + int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["GiaUpgrade_" + NumSTT.ToString ()]);
						Shop_MainCode.Dic_Weapon_Exploision ["LevelSung_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["LevelSung_" + NumSTT.ToString ()]) + 1).ToString ();
						// Price step: the new level times 600 is added to the old price; level 1
						// to 2 at price 800 gives 800 + 1200 = 2000.
						Shop_MainCode.Dic_Weapon_Exploision ["GiaUpgrade_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["GiaUpgrade_" + NumSTT.ToString ()])+600*int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["LevelSung_" + NumSTT.ToString()])).ToString();

						// Explosive gains: index 0 adds 140, 1 adds 20 and 3 adds 170. Case 2
						// parses the stored value as a float before adding 10. Other indices gain
						// nothing.
						switch (NumSTT) {
						case 0:
							Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()]) + 140).ToString ();
							break;
						case 1:
							Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()]) + 20).ToString ();
							break;
						case 2:
							Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()] = (float.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()])+10).ToString ();
							break;
						case 3:
							Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()]) + 170).ToString ();
							break;
						}

						//Cap nhat du lieu o man hinh choi

						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;

						// Same clamped 0–1000 bar as the other weapon categories.
						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()]);

						GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()];
						GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
						GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
					}
					//neu la max roi
					else {
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundNoBullet);//phat am thanh het dan
					}
					// Refreshes the explosive slot after the press.
					Function_LoadData ();

				} else {
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().SoundXit);
					GameObject.Find("Code").GetComponent<Shop_MainCode>().Function_ShowScreen(GameObject.Find("Code").GetComponent<Shop_MainCode>().ScreenAskCoin);
				}
			}
			else 
			{
				// Explosives are gated the same way as canons, on the decrypted "unlockTracy"
				// PlayerPrefs string equalling "yes".
				if(ClassEnCryptDecrypt.Function_Decrypt(PlayerPrefs.GetString("unlockTracy")) != "yes")
				{
					// Activated before the Find on the next line so that the screen can be found.
					GameObject.Find("Code").GetComponent<Shop_MainCode>()._screenUnlockTracy.SetActive(true);
					GameObject.Find("ScreenAskUnLockTracy").transform.FindChild("BackGround").transform.FindChild("Text_Content").GetComponent<Text>().text = "You can buy this weapon when this Hero's weapon gets ready!";
				}
				else
				{
					//neu du tien thi mua
					if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["GiaUnlock_" + NumSTT.ToString ()])) {
					
						// Restarts the icon animation for the newly bought explosive.
						IconGroup.transform.Find ("Image_Icon").GetComponent<Animator> ().enabled = true;
					
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyWeapon);
						Shop_MainCode._CoinOfUser -= int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["GiaUnlock_" + NumSTT.ToString ()]);

						GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
						_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
						_textPrice.GetComponent<Text> ().text = "- " + int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["GiaUnlock_" + NumSTT.ToString ()]);
						// Unlocked at level 1.
						Shop_MainCode.Dic_Weapon_Exploision ["LevelSung_" + NumSTT.ToString ()]    = 1.ToString();
						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;
						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()]);
						GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString ()];
						GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
						GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
						Function_LoadData ();
					} else {
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().SoundXit);
						GameObject.Find("Code").GetComponent<Shop_MainCode>().Function_ShowScreen(GameObject.Find("Code").GetComponent<Shop_MainCode>().ScreenAskCoin);
					}
				}
			}
		} else if (WeaponName == "Defense") {
			//neu da mua roi vũ khí
			if (int.Parse (Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + NumSTT.ToString ()]) > 0) {
				// Defense upgrades raise Power_ instead of SatThuong_, show no floating price
				// label, and set the star sprite immediately; Function_LoadData below sets it
				// again.
				if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= int.Parse (Shop_MainCode.Dic_Weapon_Defense ["GiaUpgrade_" + NumSTT.ToString ()])) {
					//neu vu khi chua max
					if(int.Parse (Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + NumSTT.ToString ()])<7)
					{
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyWeapon);
						Shop_MainCode._CoinOfUser -= int.Parse (Shop_MainCode.Dic_Weapon_Defense ["GiaUpgrade_" + NumSTT.ToString ()]);
						// Level rises before the star and price lines, which both read the new
						// value.
						Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + NumSTT.ToString ()]) + 1).ToString ();
						Image_LevelStar.GetComponent<Image> ().sprite = _starSprire [int.Parse (Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + NumSTT.ToString ()])];
						// Same pricing rule as the weapons: the old price plus 600 times the new
						// level.
						Shop_MainCode.Dic_Weapon_Defense ["GiaUpgrade_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Defense ["GiaUpgrade_" + NumSTT.ToString ()])+600*int.Parse (Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + NumSTT.ToString()])).ToString();

						// Defense gains per upgrade: index 0 adds 1140, 1 adds 500, 2 adds 2000
						// and 3 adds 1700.
						switch (NumSTT) {
						case 0:
							Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()]) + 1140).ToString ();
							break;
						case 1:
							Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()]) + 500).ToString ();
							break;
						case 2:
							Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()]) + 2000).ToString ();
							break;
						case 3:
							Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()] = (int.Parse (Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()]) + 1700).ToString ();
							break;
						}

						//Cap nhat du lieu o man hinh choi

						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 60000;

						// Defense power is shown on a 60000 scale, so a Power_ of 12000 fills one
						// fifth of the bar.
						GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()]);

						GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()];
						// The panel label reads "Defense" here instead of "Power".
						GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Defense";
						GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
					}
					//neu max roi
					else {
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundNoBullet);//phat am thanh het dan
					}

					// Refreshes the defense slot after the press.
					Function_LoadData ();

				} else {
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().SoundXit);
					GameObject.Find("Code").GetComponent<Shop_MainCode>().Function_ShowScreen(GameObject.Find("Code").GetComponent<Shop_MainCode>().ScreenAskCoin);
				}
			}
			//neu chua mua vu khi
			else {
				//neu du tien thi mua
				if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= int.Parse (Shop_MainCode.Dic_Weapon_Defense ["GiaUnlock_" + NumSTT.ToString ()])) {
					
					// Defense unlocks have no PlayerPrefs gate and no floating price label.
					IconGroup.transform.Find ("Image_Icon").GetComponent<Animator> ().enabled = true;
					
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyWeapon);
					Shop_MainCode._CoinOfUser -= int.Parse (Shop_MainCode.Dic_Weapon_Defense ["GiaUnlock_" + NumSTT.ToString ()]);
					// Unlocked at level 1 with Power_ unchanged.
					Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + NumSTT.ToString ()]    = 1.ToString();
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 60000;
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()]);
					GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString ()];
					GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Defense";
					GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
					// Redraws the defense slot as owned.
					Function_LoadData ();
				} else {
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().SoundXit);
					GameObject.Find("Code").GetComponent<Shop_MainCode>().Function_ShowScreen(GameObject.Find("Code").GetComponent<Shop_MainCode>().ScreenAskCoin);
				}
			}
		}
		// Runs after every branch. A "0" ammo label shows the no-bullet note; anything else clears
		// it, including a locked weapon's empty label, "FREE", and any number above zero.
		if (IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text == "0") {
			GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text = "NOTE: Your weapon you equieped have not any bullet!";
		}
		else
		{
			GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text =string.Empty;
		}
	}



	//nut mua dan
	public void Function_BuyAmmo()
	{
		// Buys ammo for an owned gun, canon or explosive. With a balance of exactly 0 it only
		// opens the free-coin ammo offer. Guns and canons fill in clips of SoDanToiDaTrongBang_
		// rounds up to clips times that count; explosives add one round per press up to
		// SoDanToiDa_.
		if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin == 0) {
			GameObject.Find ("Code").GetComponent<Shop_MainCode> ().Function_ShowFreeCoin_Ammo ();
		} else {
			
			if (WeaponName == "Gun") {
				// Capacity: 30 rounds per clip times 5 clips gives 150.
				int _SoBangDanToiDa = int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SoDanToiDaTrongBang_" + NumSTT.ToString ()]) * int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SoBangDanToiDa_" + NumSTT.ToString ()]);
				int _SoDanhienCo = int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SoDanHienCo_" + NumSTT.ToString ()]);
				// A normal purchase adds one full clip of this many rounds for GiaBangDan_.
				int _SoDanToiDaDuocThem = int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SoDanToiDaTrongBang_" + NumSTT.ToString ()]);
				int _giaTien = (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["GiaBangDan_" + NumSTT.ToString ()]));

				// A full clip is sold only when it fits in the free space. With capacity 150 and
				// 130 held, there are 20 free, so a 30-round clip does not fit and control goes to
				// the top-up branch below.
				if (_SoDanToiDaDuocThem <= _SoBangDanToiDa - _SoDanhienCo) {
					if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= _giaTien) {
						// Stops whatever the shared AudioSource is playing before the purchase
						// sound starts.
						GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().Stop();
					
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyAmmo);
						Shop_MainCode._CoinOfUser -= _giaTien;
						GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
						_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
						// The floating label shows the full clip price.
						_textPrice.GetComponent<Text> ().text = "- " + _giaTien;
						_SoDanhienCo += _SoDanToiDaDuocThem;
						// Written back as a string so Function_LoadData and later reads parse the
						// new total.
						Shop_MainCode.Dic_Weapon_Gun ["SoDanHienCo_" + NumSTT.ToString ()] = _SoDanhienCo.ToString ();
							
					} else if(Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin < _giaTien && Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin > (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin)/(_giaTien/_SoDanToiDaDuocThem))
					{
						// Reached when a clip fits but the balance is below its price. Rounds cost
						// GiaBangDan_ divided by clip size with integer division, and the balance
						// buys as many whole rounds as it covers. Price 300 for 30 rounds makes
						// each round 10, so a balance of 95 passes the guard (95 > 9), buys 9
						// rounds for 90 and leaves 5.
						GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().Stop();
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyAmmo);
						int _soDanmua = ((Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin)/(_giaTien/_SoDanToiDaDuocThem));

						// If the balance buys no whole round, the free-coin offer also opens. The
						// following lines still run, charging 0 and adding 0 rounds.
						if (_soDanmua == 0) {
							GameObject.Find ("Code").GetComponent<Shop_MainCode> ().Function_ShowFreeCoin_Ammo ();
						}	
						Shop_MainCode._CoinOfUser -= _soDanmua*(_giaTien/_SoDanToiDaDuocThem);
						GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
						_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
						// The label shows rounds times the per-round price, matching the amount
						// charged.
						_textPrice.GetComponent<Text> ().text = "- " + _soDanmua*(_giaTien/_SoDanToiDaDuocThem);
						_SoDanhienCo += _soDanmua;
						Shop_MainCode.Dic_Weapon_Gun ["SoDanHienCo_" + NumSTT.ToString ()] = _SoDanhienCo.ToString ();
					} 
				}
				else if (_SoBangDanToiDa != _SoDanhienCo && Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= (_SoBangDanToiDa - _SoDanhienCo) * _giaTien/_SoDanToiDaDuocThem) {
					// Top-up when a full clip no longer fits: buy exactly the missing rounds at
					// missing*price/clip, evaluated left to right. 10 missing at 300 per 30-round
					// clip costs 10*300/30 = 100. The whole sum is required; a smaller balance
					// falls through to the no-bullet sound.
					GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().Stop();
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyAmmo);
					int _soDanCanThem = _SoBangDanToiDa - _SoDanhienCo;
					Shop_MainCode._CoinOfUser -= _soDanCanThem * _giaTien/_SoDanToiDaDuocThem;
					GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
					_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
					_textPrice.GetComponent<Text> ().text = "- " + _soDanCanThem * _giaTien/_SoDanToiDaDuocThem;
					_SoDanhienCo += _soDanCanThem;

					Shop_MainCode.Dic_Weapon_Gun ["SoDanHienCo_" + NumSTT.ToString ()] = _SoDanhienCo.ToString ();
				} else {
					// Already full, or unable to pay for the top-up: only the no-bullet sound
					// plays.
					GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().Stop();
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundNoBullet);
				}
				// Checks the equipped gun's ammo via DuocSuDung_Gun-1, not this slot's, and clears
				// the no-bullet note when it is non-zero; this line never sets the note.
				if (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SoDanHienCo_" + (DuocSuDung_Gun-1).ToString ()]) != 0) {
					GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text =string.Empty;
				}
				// Refreshes the count and the "MAX" label.
				Function_LoadData ();
			} else if (WeaponName == "Canon") {
				// Canon ammo follows the Gun flow, with _giaBangDan as the clip price and the same
				// clips-times-rounds capacity.
				int _SoBangDanToiDa = int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SoDanToiDaTrongBang_" + NumSTT.ToString ()]) * int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SoBangDanToiDa_" + NumSTT.ToString ()]);
				int _SoDanhienCo = int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SoDanHienCo_" + NumSTT.ToString ()]);
				int _SoDanToiDaDuocThem = int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SoDanToiDaTrongBang_" + NumSTT.ToString ()]);
				float _giaPertronDan = (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["GiaBangDan_" + NumSTT.ToString ()]) / int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SoDanToiDaTrongBang_" + NumSTT.ToString ()]));
				int _giaBangDan = int.Parse (Shop_MainCode.Dic_Weapon_Canon ["GiaBangDan_" + NumSTT.ToString ()]);

				if (_SoDanToiDaDuocThem <= _SoBangDanToiDa - _SoDanhienCo) {
					if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= _giaBangDan) {
						GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().Stop();
						// The coins are charged before the sound and label on the following lines.
						Shop_MainCode._CoinOfUser -= _giaBangDan;
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyAmmo);
						GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
						_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
						_textPrice.GetComponent<Text> ().text = "- " + _giaBangDan;
						_SoDanhienCo += _SoDanToiDaDuocThem;
						Shop_MainCode.Dic_Weapon_Canon ["SoDanHienCo_" + NumSTT.ToString ()] = _SoDanhienCo.ToString ();
							
					} else if(Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin < _giaBangDan && Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin > (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin)/(_giaBangDan/_SoDanToiDaDuocThem))
					{
						GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().Stop();
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyAmmo);
						// Whole rounds at the integer per-round price, for example a balance of 55
						// at 20 per round buys 2 rounds for 40.
						int _soDanmua = ((Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin)/(_giaBangDan/_SoDanToiDaDuocThem));
						// With no whole round affordable, the free-coin offer opens and the rest
						// charges and adds 0.
						if (_soDanmua == 0) {
							GameObject.Find ("Code").GetComponent<Shop_MainCode> ().Function_ShowFreeCoin_Ammo ();
						}
						Shop_MainCode._CoinOfUser -= _soDanmua*(_giaBangDan/_SoDanToiDaDuocThem);
						GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
						_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
						_textPrice.GetComponent<Text> ().text = "- " + _soDanmua*(_giaBangDan/_SoDanToiDaDuocThem);
						_SoDanhienCo += _soDanmua;
						Shop_MainCode.Dic_Weapon_Canon ["SoDanHienCo_" + NumSTT.ToString ()] = _SoDanhienCo.ToString ();
					} 
				
				}
				//truong hop het dan hoac so dan danh hien co != Max
				else if (_SoBangDanToiDa > _SoDanhienCo && Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= (_SoBangDanToiDa - _SoDanhienCo) * _giaBangDan/_SoDanToiDaDuocThem) {
					// This top-up requires the count to be below capacity and the balance to cover
					// missing*price/clip in full.
					GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().Stop();
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyAmmo);
					int _soDanCanThem = _SoBangDanToiDa - _SoDanhienCo;
					Shop_MainCode._CoinOfUser -= _soDanCanThem * _giaBangDan/_SoDanToiDaDuocThem;

					GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
					_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
					_textPrice.GetComponent<Text> ().text = "- " + _soDanCanThem * _giaBangDan/_SoDanToiDaDuocThem;
					_SoDanhienCo += _soDanCanThem;

					Shop_MainCode.Dic_Weapon_Canon ["SoDanHienCo_" + NumSTT.ToString ()] = _SoDanhienCo.ToString ();
				} else {
					// Nothing bought; only the no-bullet sound plays.
					GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().Stop();
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundNoBullet);
				}
				// Uses the equipped canon's count through DuocSuDung_Canon-1 to clear the note.
				if (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SoDanHienCo_" + (DuocSuDung_Canon-1).ToString ()]) != 0) {
					GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text =string.Empty;
				}
				// Refreshes the canon slot after the purchase attempt.
				Function_LoadData ();
			}
			//bomb
			else if (WeaponName == "Exploision") {
				// Explosives are bought one round per press at GiaBangDan_ until SoDanHienCo_
				// reaches SoDanToiDa_. For example, holding 2 of 3 with a balance of 500 and a
				// price of 200 leaves 3 rounds and a balance of 300.
				int _SoDanToiDa = int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SoDanToiDa_" + NumSTT.ToString ()]);
				int _giaPertronDan = int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["GiaBangDan_" + NumSTT.ToString ()]);
				int _SoDanhienCo = int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SoDanHienCo_" + NumSTT.ToString ()]);

				//neu so luong dan hien co < so luong dan toi da
				if (_SoDanhienCo < _SoDanToiDa) {
					if (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin >= _giaPertronDan) {
						GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().Stop();
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundBuyAmmo);
						Shop_MainCode._CoinOfUser -= _giaPertronDan;
						GameObject _textPrice= Instantiate (_prePrice, GameObject.Find ("Image_Coin").transform.position, Quaternion.identity);
						_textPrice.transform.SetParent(GameObject.Find("Image_Coin").transform);
						_textPrice.GetComponent<Text> ().text = "- " + _giaPertronDan;
						// Adds exactly one round per press.
						_SoDanhienCo+=1;


						Shop_MainCode.Dic_Weapon_Exploision ["SoDanHienCo_" + NumSTT.ToString ()] = _SoDanhienCo.ToString ();
					} else {
						// Too little money opens the free-coin ammo offer, not the ask-coin screen
						// used by the unlock and upgrade button.
						GameObject.Find("Code").GetComponent<Shop_MainCode>().Function_ShowFreeCoin_Ammo();
					}
				} else {
					// Already at SoDanToiDa_: only the no-bullet sound plays.
					GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().Stop();
					GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundNoBullet);
				}
				// Clears the note when the equipped explosive, found through
				// DuocSuDung_Exploision-1, has rounds.
				if (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SoDanHienCo_" + (DuocSuDung_Exploision-1).ToString ()]) != 0) {
					GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text =string.Empty;
				}
				// Refreshes the explosive slot.
				Function_LoadData ();
			}
		}
	}

	/// <summary>
	/// Makes this slot the equipped weapon of its category and resets the others. It walks every
	/// index of the category, writing "yes" for NumSTT and "no" for the rest, styles this slot and
	/// updates the power panel, then calls the category's Shop_MainCode save function with "save".
	/// The equipped index is also saved to PlayerPrefs as NumSTT+1, which Start reads back.
	/// </summary>
	public void Function_Equieped()
	{
		
		// The equip sound plays before the category is checked, so it plays for any WeaponName.
		GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundEquiped);
		//neu la sung
		if (WeaponName == "Gun") {
			//cho do bien de dua ra vi tri bi thay doi
			for (int i = 0; i <= Shop_MainCode.Soluong_Gun-1; i++) {
				//neu vu khi o vi tri num == gan numvu khi true
				if (i == NumSTT) {
					//gan vu khi hien tai bang anh nay
					Shop_MainCode._numUseWeaponGun = i;
					// When NumSTT lies between 0 and Soluong_Gun-1, exactly one index ends the
					// loop with "yes", which Function_LoadData reads to draw the equipped look.
					Shop_MainCode.Dic_Weapon_Gun ["Use_" + i.ToString ()] = "yes";//xac nhan thang nay su dung

					//set màu
					Button_Equieq.GetComponent<Image> ().color = Color.white;
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIPED";

				
					// Decides the note from this slot's ammo label as last drawn by
					// Function_LoadData; the free gun's "FREE" label clears it.
					if(IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text == "0")
					{
						GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text = "NOTE: Your weapon you equieped have not any bullet!";
					}
					else
					{
						GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text =string.Empty;
					}
					// Turns on the equipped pulse and blue background for this slot.
					this.GetComponent<Animator> ().enabled = true;
					this.GetComponent<Image> ().sprite = _SpriteBlue;

					// Stored one-based so that PlayerPrefs' default of 0 can mean unset: equipping
					// slot 0 saves 1.
					DuocSuDung_Gun = NumSTT+1;
					//tien hanh luu tru lai
					PlayerPrefs.SetInt ("DuocSuDung_Gun", DuocSuDung_Gun);
					// PlayerPrefs.Save writes the change to disk now instead of waiting for the
					// application to quit.
					PlayerPrefs.Save ();

					//cap nhat thanh pha
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;
					// The power bar uses the same 1000 scale as the other gun paths.
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + i.ToString ()]);
					GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + i.ToString ()];
					GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
					// The preview sprite comes from this slot's Image_Back/Image_Icon child.
					GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
				} 
				//neu khong la cai nay thi dat lai thanh false
				else {
					// Written before the try block, so the dictionary is updated even when the
					// other slot's GameObject cannot be found.
					Shop_MainCode.Dic_Weapon_Gun ["Use_" + i.ToString ()] = "no";
					//cai nao k dung thi set ve ban dau
					try
					{
						// Other slots are looked up by name with index i+1. GameObject.Find
						// returns null for inactive or missing objects; the resulting exception is
						// caught and ignored, and that slot's visuals stay as they were.
						GameObject.Find ("Track_Shop_Gun_" + (i+1).ToString ()).transform.Find ("Button_Equiep").GetComponentInChildren<Text> ().text = "EQUIP";
						// Unequipped slots get a gray Equip button at 20% alpha.
						GameObject.Find ("Track_Shop_Gun_" + (i+1).ToString ()).transform.Find ("Button_Equiep").GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
						GameObject.Find ("Track_Shop_Gun_" + (i+1).ToString ()).GetComponent<Animator> ().enabled = false;

						// Resets any tint on the slot, then restores the plain background below.
						GameObject.Find ("Track_Shop_Gun_" + (i+1).ToString ()).GetComponent<Image> ().color = Color.white;
						// Owned slots get the plain unlocked background back; locked ones keep
						// theirs.
						if (int.Parse (Shop_MainCode.Dic_Weapon_Gun ["LevelSung_" + i.ToString ()]) > 0) GameObject.Find ("Track_Shop_Gun_" + (i+1).ToString ()).GetComponent<Image> ().sprite = _SpriteUnlocked;
					}
					catch
					{
						
					}
					
				}
			}
			// Called after the loop so the saved data includes every Use_ change.
			Shop_MainCode.Function_LoadDataXml_GunSystem ("save");//lay tu giao dien len, luu tru
		} else if (WeaponName == "Canon") {// neu la canon
			//cho do bien de dua ra vi tri bi thay doi
			for (int i = 0; i <= Shop_MainCode.Soluong_Canon-1; i++) {
				//neu vu khi o vi tri num == gan numvu khi true
				if (i == NumSTT) {
					//gan vu khi hien tai bang anh nay
					Shop_MainCode._numUseWeaponCanon = i;
					// Same single-"yes" rule for canons, over indices 0 to Soluong_Canon-1.
					Shop_MainCode.Dic_Weapon_Canon ["Use_" + i.ToString ()] = "yes";//xac nhan thang nay su dung

					//set màu
					Button_Equieq.GetComponent<Image> ().color = Color.white;
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIPED";

					// The note follows this slot's ammo label.
					if(IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text == "0")
					{
						GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text ="NOTE: Your weapon you equieped have not any bullet!";
					}
					else
					{
						GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text =string.Empty;
					}
					this.GetComponent<Animator> ().enabled = true;
					this.GetComponent<Image> ().sprite = _SpriteBlue;

					// One-based index saved for Start to read back.
					DuocSuDung_Canon = NumSTT+1;
					//tien hanh luu tru lai
					PlayerPrefs.SetInt ("DuocSuDung_Canon", DuocSuDung_Canon);
					PlayerPrefs.Save ();

					//cap nhat thanh pha
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;

					// 1000-scale bar with the canon's SatThuong_.
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + i.ToString ()]);
					GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + i.ToString ()];
					GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
					GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
				} 
				//neu khong la cai nay thi dat lai thanh false
				else {
					// Updated before the try block, whether or not the other slot is found.
					Shop_MainCode.Dic_Weapon_Canon ["Use_" + i.ToString ()] = "no";
					//cai nao k dung thi set ve ban dau
					try
					{
						// Missing or inactive canon slots are skipped by the empty catch.
						GameObject.Find ("Track_Shop_Canon_" + (i+1).ToString ()).transform.Find ("Button_Equiep").GetComponentInChildren<Text> ().text = "EQUIP";
						GameObject.Find ("Track_Shop_Canon_" + (i+1).ToString ()).transform.Find ("Button_Equiep").GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
						GameObject.Find ("Track_Shop_Canon_" + (i+1).ToString ()).GetComponent<Animator> ().enabled = false;

						GameObject.Find ("Track_Shop_Canon_" + (i+1).ToString ()).GetComponent<Image> ().color = Color.white;
						// Only owned canons get _SpriteUnlocked back.
						if (int.Parse (Shop_MainCode.Dic_Weapon_Canon ["LevelSung_" + i.ToString ()]) > 0) GameObject.Find ("Track_Shop_Canon_" + (i+1).ToString ()).GetComponent<Image> ().sprite = _SpriteUnlocked;
					}
					catch
					{
						

					}

				}
			}
			// Saves the canon data after all Use_ entries are written.
			Shop_MainCode.Function_LoadDataXml_CanonSystem ("save");
		}
		//neu la bomb
		else if (WeaponName == "Exploision") {
			//cho do bien de dua ra vi tri bi thay doi
			for (int i = 0; i <= Shop_MainCode.Soluong_Exploision-1; i++) {
				//neu vu khi o vi tri num == gan numvu khi true
				if (i == NumSTT) {
					//gan vu khi hien tai bang anh nay
					Shop_MainCode._numUseWeaponExploision = i;
					// Same single-"yes" rule for explosives.
					Shop_MainCode.Dic_Weapon_Exploision ["Use_" + i.ToString ()] = "yes";//xac nhan thang nay su dung

					//set màu
					Button_Equieq.GetComponent<Image> ().color = Color.white;
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIPED";

					// The note follows this slot's ammo label.
					if(IconGroup.transform.Find ("Text_Ammo").GetComponent<Text> ().text == "0")
					{
						GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text = "NOTE: Your weapon you equieped have not any bullet!";
					}
					else
					{
						GameObject.Find ("Text_NoBullet").GetComponent<Text> ().text =string.Empty;
					}
					this.GetComponent<Animator> ().enabled = true;
					this.GetComponent<Image> ().sprite = _SpriteBlue;

					// One-based index saved for Start to read back.
					DuocSuDung_Exploision = NumSTT+1;
					//tien hanh luu tru lai
					PlayerPrefs.SetInt ("DuocSuDung_Exploision", DuocSuDung_Exploision);
					PlayerPrefs.Save ();

					//cap nhat thanh pha
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;

					// 1000-scale bar with the explosive's SatThuong_.
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + i.ToString ()]);
					GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + i.ToString ()];
					GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
					GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
				} 
				//neu khong la cai nay thi dat lai thanh false
				else {
					// Updated before the try block, whether or not the other slot is found.
					Shop_MainCode.Dic_Weapon_Exploision ["Use_" + i.ToString ()] = "no";
					//cai nao k dung thi set ve ban dau
					try
					{
						// Missing or inactive explosive slots are skipped by the empty catch.
						GameObject.Find ("Track_Shop_Exploision_" + (i+1).ToString ()).transform.Find ("Button_Equiep").GetComponentInChildren<Text> ().text = "EQUIP";
						GameObject.Find ("Track_Shop_Exploision_" + (i+1).ToString ()).transform.Find ("Button_Equiep").GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
						GameObject.Find ("Track_Shop_Exploision_" + (i+1).ToString ()).GetComponent<Animator> ().enabled = false;

						GameObject.Find ("Track_Shop_Exploision_" + (i+1).ToString ()).GetComponent<Image> ().color = Color.white;
						// Only owned explosives get _SpriteUnlocked back.
						if (int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["LevelSung_" + i.ToString ()]) > 0) GameObject.Find ("Track_Shop_Exploision_" + (i+1).ToString ()).GetComponent<Image> ().sprite = _SpriteUnlocked;
					}catch
					{

					}
				}
			}
			// Saves the explosive data after the loop.
			Shop_MainCode.Function_LoadDataXml_ExploisionSystem ("save");
		}
		//neu khien
		else if (WeaponName == "Defense") {
			//cho do bien de dua ra vi tri bi thay doi
			for (int i = 0; i <= Shop_MainCode.Soluong_Defense-1; i++) {
				//neu vu khi o vi tri num == gan numvu khi true
				if (i == NumSTT) {
					//gan vu khi hien tai bang anh nay
					Shop_MainCode._numUseWeaponDefense = i;
					// Same single-"yes" rule for defense items. This branch leaves the no-bullet
					// note unchanged.
					Shop_MainCode.Dic_Weapon_Defense ["Use_" + i.ToString ()] = "yes";//xac nhan thang nay su dung

					//set màu
					Button_Equieq.GetComponent<Image> ().color = Color.white;
					Button_Equieq.GetComponentInChildren<Text> ().text = "EQUIPED";

					this.GetComponent<Animator> ().enabled = true;
					this.GetComponent<Image> ().sprite = _SpriteBlue;

					// One-based index saved for Start to read back.
					DuocSuDung_Defense = NumSTT+1;
					//tien hanh luu tru lai
					PlayerPrefs.SetInt ("DuocSuDung_Defense", DuocSuDung_Defense);
					PlayerPrefs.Save ();

					//cap nhat thanh pha
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 60000;

					// Defense power uses the 60000 scale and Power_, like the other defense paths.
					GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Defense ["Power_" + i.ToString ()]);
					GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Defense ["Power_" + i.ToString ()];
					GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Defense";
					GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
				} 
				//neu khong la cai nay thi dat lai thanh false
				else {
					// Updated before the try block, whether or not the other slot is found.
					Shop_MainCode.Dic_Weapon_Defense ["Use_" + i.ToString ()] = "no";
					//cai nao k dung thi set ve ban dau
					try
					{
						// Missing or inactive defense slots are skipped by the empty catch.
						GameObject.Find ("Track_Shop_Defense_" + (i+1).ToString ()).transform.Find ("Button_Equiep").GetComponentInChildren<Text> ().text = "EQUIP";
						GameObject.Find ("Track_Shop_Defense_" + (i+1).ToString ()).transform.Find ("Button_Equiep").GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 0.2f);
						GameObject.Find ("Track_Shop_Defense_" + (i+1).ToString ()).GetComponent<Animator> ().enabled = false;

						GameObject.Find ("Track_Shop_Defense_" + (i+1).ToString ()).GetComponent<Image> ().color = Color.white;
						// Only owned defense items get _SpriteUnlocked back.
						if (int.Parse (Shop_MainCode.Dic_Weapon_Defense ["LevelSung_" + i.ToString ()]) > 0) GameObject.Find ("Track_Shop_Defense_" + (i+1).ToString ()).GetComponent<Image> ().sprite = _SpriteUnlocked;
					}
					catch
					{

					}
				}
			}
			// Saves the defense data after the loop.
			Shop_MainCode.Function_LoadDataXml_DefenseSystem ("save");
	
		}
	}



	//hien noi dung cua vu khi
	public void Function_ShowContent()
	{
		// Opens the weapon detail screen through Shop_MainCode.Function_ShowScreen before looking
		// up its children, because GameObject.Find returns only active objects. The method then
		// copies this slot's icon and name and fills the description and power panel, and changes
		// no data.
		GameObject.Find("Code").GetComponent<Shop_MainCode>().Function_ShowScreen(GameObject.Find("Code").GetComponent<Shop_MainCode>().ScreenWeaponContent);
		// The detail icon copies the sprite of IconGroup's Image_Icon.
		GameObject.Find("ScreenWeaponContent").transform.FindChild("BackGround").transform.FindChild("Background_Icon").transform.FindChild("Icon_Weapon").GetComponent<Image>().sprite = IconGroup.transform.FindChild("Image_Icon").GetComponent<Image>().sprite;
		// The name is taken from this slot's label as drawn by Function_LoadData, not read again
		// from the dictionary.
		GameObject.Find("ScreenWeaponContent").transform.FindChild("BackGround").transform.FindChild("Text_Name").GetComponent<Text>().text = TextNameWeapon.GetComponent<Text>().text;

		if (WeaponName == "Gun") //neu la sung
		{
			// The description comes from the NoiDung_ entry for this index.
			GameObject.Find("ScreenWeaponContent").transform.FindChild("BackGround").transform.FindChild("Text_Content").GetComponent<Text>().text = Shop_MainCode.Dic_Weapon_Gun["NoiDung_" + NumSTT.ToString ()];
			GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;

			// Same 1000-scale power display used when buying or equipping a gun.
			GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString()]);
			GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Gun ["SatThuong_" + NumSTT.ToString()];
			GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
			GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
		}
		else if (WeaponName == "Canon")
		{
			// Canon description from its NoiDung_ entry.
			GameObject.Find("ScreenWeaponContent").transform.FindChild("BackGround").transform.FindChild("Text_Content").GetComponent<Text>().text = Shop_MainCode.Dic_Weapon_Canon["NoiDung_" + NumSTT.ToString ()];

			GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;

			// Canon damage shown on the 1000 scale.
			GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString()]);
			GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Canon ["SatThuong_" + NumSTT.ToString()];
			GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
			GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
			
		}
		else if (WeaponName == "Exploision")
		{
			// Explosive description from its NoiDung_ entry.
			GameObject.Find("ScreenWeaponContent").transform.FindChild("BackGround").transform.FindChild("Text_Content").GetComponent<Text>().text = Shop_MainCode.Dic_Weapon_Exploision["NoiDung_" + NumSTT.ToString ()];
			GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 1000;

			// Explosive damage shown on the 1000 scale.
			GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString()]);
			GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Exploision ["SatThuong_" + NumSTT.ToString()];
			GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power";
			GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;
			
		}
		else if (WeaponName == "Defense")
		{
			// Defense description from its NoiDung_ entry.
			GameObject.Find("ScreenWeaponContent").transform.FindChild("BackGround").transform.FindChild("Text_Content").GetComponent<Text>().text = Shop_MainCode.Dic_Weapon_Defense["NoiDung_" + NumSTT.ToString ()];
			GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().maxValue = 60000;

			// Defense shows Power_ on the 60000 scale, labelled "Defense" below.
			GameObject.Find ("SliderPowerWeapon").GetComponent<Slider> ().value = int.Parse (Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString()]);
			GameObject.Find ("Text_NumPower").GetComponent<Text> ().text = Shop_MainCode.Dic_Weapon_Defense ["Power_" + NumSTT.ToString()];
			GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Defense";
			GameObject.Find ("Image_WeaponToUse").GetComponent<Image> ().sprite = this.transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<Image>().sprite;

		}
	}
}
