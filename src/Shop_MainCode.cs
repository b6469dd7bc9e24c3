/*
 * Runs a Unity shop screen that pages through four weapon categories (gun, canon, exploision,
 * defense) and keeps their data and the coin total on disk. Awake clears four static dictionaries
 * and fills each one from an XML file, decrypting every field through ClassEnCryptDecrypt and
 * keying it as a field prefix plus the item index. While loading, it also records which item in
 * each category is marked "yes" under Use as the equipped index. Start then shows the gun
 * category, and the left/right handlers move a 1..4 position that picks which category is shown
 * and whether it appears locked. Each exit handler writes the coins and all four dictionaries back
 * to their XML files before loading another scene, so a load must always come first.
 */
using UnityEngine;
using System.Xml;
using System;
using System.Collections.Generic;

/// <summary>
/// MonoBehaviour for the shop scene; most of its UI work looks objects up by name with
/// GameObject.Find, so the scene must contain those exact names.
/// </summary>
public class Shop_MainCode : MonoBehaviour {
	public GameObject _screenUnlockTom, _screenUnlockTracy;
	/// <summary>
	/// Equipped item index per category, set by the load methods and used to build dictionary keys
	/// and scene object names; e.g. _numUseWeaponGun = 2 gives key "SatThuong_2" and object
	/// "Track_Shop_Gun_3". A whole-number float prints without decimals, so the keys match the
	/// integer-indexed ones.
	/// </summary>
	public static float _numUseWeaponGun, _numUseWeaponCanon, _numUseWeaponExploision, _numUseWeaponDefense;
	public GameObject obj_ScreenNote;
	public GameObject ScreenAskCoin;
	public GameObject ScreenBuyCoin;
	public GameObject ScreenWeaponContent;
	public GameObject ScreenFreeCoin;
	public GameObject obj_TrackWeapon;
	/// <summary>
	/// Shop item objects per category that the ShowWeaponSystem methods switch on and off;
	/// serialized array sizes set in the Inspector replace these initial lengths.
	/// </summary>
	public GameObject[] Weapon_Gun_Group = new GameObject[6];
	public GameObject[] Weapon_Canon_Group = new GameObject[4];
	public GameObject[] Weapon_Exploision_Group = new GameObject[4];
	public GameObject[] WeaponDefense_Group = new GameObject[4];
	/// <summary>
	/// Current category position, kept in 1..4 by the left/right handlers: 1 gun, 2 canon, 3
	/// exploision, 4 defense; _stt - 1 indexes _spriterSTT and _iconWeapon.
	/// </summary>
	int _stt = 1;
	public Sprite[] _spriterSTT = new Sprite [4];
	public Sprite[] _iconWeapon = new Sprite [4];
	/// <summary>
	/// Index 0 is the track sprite for an open category and index 1 the one for a locked category.
	/// </summary>
	public Sprite[] _spriteTrack = new Sprite [2];
	/// <summary>
	/// Static so the data outlives this instance and the scene; entries are decrypted strings keyed
	/// "Prefix_index", e.g. "SoDanHienCo_0" for item 0.
	/// </summary>
	public static Dictionary<string,string> Dic_Weapon_Gun = new Dictionary<string, string>();
	public static Dictionary<string,string> Dic_Weapon_Canon = new Dictionary<string, string>();
	public static Dictionary<string,string> Dic_Weapon_Exploision = new Dictionary<string, string>();
	public static Dictionary<string,string> Dic_Weapon_Defense = new Dictionary<string, string>();
	/// <summary>
	/// Item counts, set to the XML root's child count on every load or save call.
	/// </summary>
	public static float Soluong_Gun = 0;
	public static float Soluong_Canon = 0;
	public static float Soluong_Exploision = 0;
	public static float Soluong_Defense = 0;
	/// <summary>
	/// Coin total in memory, which includes GoogleAdmobMainCode._intRamdomCoin; that offset is
	/// added on load and subtracted on save and display.
	/// </summary>
	public static int _CoinOfUser = 0;

	/// <summary>
	/// The left/right handlers read the same-named members of Shop_Track_MainCode, not these
	/// properties.
	/// </summary>
	public int DuocSuDung_Canon {
		get;
		private set;
	}
	public int DuocSuDung_Gun {
		get;
		private set;
	}
	public string DuocSuDung_Exploision {
		get;
		private set;
	}

	/// <summary>
	/// Runs after Awake, so the dictionaries and equipped indices are already filled when the gun
	/// category is shown at the end.
	/// </summary>
	void Start () {
		GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = string.Empty;
		// Any stored value that does not decrypt to "yes" is replaced by an encrypted "no", so the
		// later lock checks always find a valid value under these keys.
		if (ClassEnCryptDecrypt.Function_Decrypt (PlayerPrefs.GetString ("unlockTom")) != "yes") {
			PlayerPrefs.SetString("unlockTom",ClassEnCryptDecrypt.Function_Encrypt("no"));
		} else {

		}
		if (ClassEnCryptDecrypt.Function_Decrypt (PlayerPrefs.GetString ("unlockTracy")) != "yes") {
			PlayerPrefs.SetString ("unlockTracy", ClassEnCryptDecrypt.Function_Encrypt ("no"));
		} else {
			
		}
		// Time.timeScale 1 lets scaled time run on this screen; the 4-second Invoke in
		// Function_OpenScene counts scaled time and would not fire at a scale of 0.
		try{
			Time.timeScale = 1;
		}catch(Exception){

		}
		Function_ShowWeaponSystem_Gun ();
	}

	/// <summary>
	/// Shows the gun items, hides the other three groups, and fills the power slider, power text
	/// and equipped icon from the equipped gun's entry. A missing named object raises a
	/// NullReferenceException, and int.Parse throws if the stored value is not an integer.
	/// </summary>
	public void Function_ShowWeaponSystem_Gun(){
		GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundChuyenDoiVuKhi);
		// Each loop covers its whole array, so only the chosen category's items stay active.
		for (int i = 0; i <= Weapon_Gun_Group.Length - 1; i++) {
			Weapon_Gun_Group [i].SetActive (true);
		}
		for (int j = 0; j <= Weapon_Canon_Group.Length - 1; j++) {
			Weapon_Canon_Group [j].SetActive (false);
		}
		for (int t = 0; t <= Weapon_Exploision_Group.Length - 1; t++) {
			Weapon_Exploision_Group [t].SetActive (false);
		}
		for (int l = 0; l <= WeaponDefense_Group.Length - 1; l++) {
			WeaponDefense_Group [l].SetActive (false);
		}
		// The Slider clamps its value to the range; e.g. a stored SatThuong of 1200 fills the bar
		// while the text still shows 1200.
		GameObject.Find ("SliderPowerWeapon").GetComponent<UnityEngine.UI.Slider>().maxValue = 1000;
		GameObject.Find ("SliderPowerWeapon").GetComponent<UnityEngine.UI.Slider>().value = int.Parse(Dic_Weapon_Gun["SatThuong_" + _numUseWeaponGun.ToString()]);
		GameObject.Find ("Text_NumPower").GetComponent<UnityEngine.UI.Text>().text = Dic_Weapon_Gun ["SatThuong_" + _numUseWeaponGun.ToString ()];
		GameObject.Find ("Text_Power").GetComponent<UnityEngine.UI.Text>().text = "Power";
		// The icon is copied from the equipped item's scene object, named with a 1-based index
		// (index 0 → "Track_Shop_Gun_1"); GameObject.Find returns only active objects, so that
		// item must be active now.
		GameObject.Find ("Image_WeaponToUse").GetComponent<UnityEngine.UI.Image> ().sprite = GameObject.Find ("Track_Shop_Gun_" + (_numUseWeaponGun + 1).ToString()).transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<UnityEngine.UI.Image> ().sprite; 
	}
	/// <summary>
	/// Same steps as the gun view, but it shows the canon group and reads Dic_Weapon_Canon at
	/// _numUseWeaponCanon.
	/// </summary>
	public void Function_ShowWeaponSystem_Canon(){
		GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundChuyenDoiVuKhi);
		for (int i = 0; i <= Weapon_Gun_Group.Length - 1; i++) {
			Weapon_Gun_Group [i].SetActive (false);
		}
		for (int j = 0; j <= Weapon_Canon_Group.Length - 1; j++) {
			Weapon_Canon_Group [j].SetActive (true);
		}
		for (int t = 0; t <= Weapon_Exploision_Group.Length - 1; t++) {
			Weapon_Exploision_Group [t].SetActive (false);
		}
		for (int l = 0; l <= WeaponDefense_Group.Length - 1; l++) {
			WeaponDefense_Group [l].SetActive (false);
		}
		GameObject.Find ("SliderPowerWeapon").GetComponent<UnityEngine.UI.Slider>().maxValue = 1000;
		GameObject.Find ("SliderPowerWeapon").GetComponent<UnityEngine.UI.Slider>().value = int.Parse(Dic_Weapon_Canon["SatThuong_" + _numUseWeaponCanon.ToString()]);
		GameObject.Find ("Text_NumPower").GetComponent<UnityEngine.UI.Text>().text = Dic_Weapon_Canon["SatThuong_" + _numUseWeaponCanon.ToString()];
		GameObject.Find ("Text_Power").GetComponent<UnityEngine.UI.Text>().text = "Power";
		GameObject.Find ("Image_WeaponToUse").GetComponent<UnityEngine.UI.Image> ().sprite = GameObject.Find ("Track_Shop_Canon_" + (_numUseWeaponCanon + 1).ToString()).transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<UnityEngine.UI.Image> ().sprite;   
	}
	/// <summary>
	/// Same steps as the gun view, but it shows the exploision group and reads
	/// Dic_Weapon_Exploision at _numUseWeaponExploision.
	/// </summary>
	public void Function_ShowWeaponSystem_Exploision(){
		GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundChuyenDoiVuKhi);
		for (int i = 0; i <= Weapon_Gun_Group.Length - 1; i++) {
			Weapon_Gun_Group [i].SetActive (false);
		}
		for (int j = 0; j <= Weapon_Canon_Group.Length - 1; j++) {
			Weapon_Canon_Group [j].SetActive (false);
		}
		for (int t = 0; t <= Weapon_Exploision_Group.Length - 1; t++) {
			Weapon_Exploision_Group [t].SetActive (true);
		}
		for (int l = 0; l <= WeaponDefense_Group.Length - 1; l++) {
			WeaponDefense_Group [l].SetActive (false);
		}
		GameObject.Find ("SliderPowerWeapon").GetComponent<UnityEngine.UI.Slider>().maxValue = 1000;
		GameObject.Find ("SliderPowerWeapon").GetComponent<UnityEngine.UI.Slider>().value = int.Parse(Dic_Weapon_Exploision["SatThuong_" + _numUseWeaponExploision.ToString()]);
		GameObject.Find ("Text_NumPower").GetComponent<UnityEngine.UI.Text>().text = Dic_Weapon_Exploision["SatThuong_" + _numUseWeaponExploision.ToString()];
		GameObject.Find ("Text_Power").GetComponent<UnityEngine.UI.Text>().text = "Power";
		GameObject.Find ("Image_WeaponToUse").GetComponent<UnityEngine.UI.Image> ().sprite = GameObject.Find ("Track_Shop_Exploision_" + (_numUseWeaponExploision + 1).ToString()).transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<UnityEngine.UI.Image> ().sprite;  
	}
	/// <summary>
	/// Defense differs from the other three views: its value comes from the "Power_" key and the
	/// slider range is 0..60000.
	/// </summary>
	public void Function_ShowWeaponSystem_Defense(){
		GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundChuyenDoiVuKhi);
		for (int i = 0; i <= Weapon_Gun_Group.Length - 1; i++) {
			Weapon_Gun_Group [i].SetActive (false);
		}
		for (int j = 0; j <= Weapon_Canon_Group.Length - 1; j++) {
			Weapon_Canon_Group [j].SetActive (false);
		}
		for (int t = 0; t <= Weapon_Exploision_Group.Length - 1; t++) {
			Weapon_Exploision_Group [t].SetActive (false);
		}
		for (int l = 0; l <= WeaponDefense_Group.Length - 1; l++) {
			WeaponDefense_Group [l].SetActive (true);
		}
		GameObject.Find ("SliderPowerWeapon").GetComponent<UnityEngine.UI.Slider>().maxValue = 60000;
		GameObject.Find ("SliderPowerWeapon").GetComponent<UnityEngine.UI.Slider>().value = int.Parse(Dic_Weapon_Defense["Power_" + _numUseWeaponDefense.ToString()]);
		GameObject.Find ("Text_NumPower").GetComponent<UnityEngine.UI.Text>().text = Dic_Weapon_Defense["Power_" + _numUseWeaponDefense.ToString()];
		GameObject.Find ("Text_Power").GetComponent<UnityEngine.UI.Text>().text = "Power";
		GameObject.Find ("Image_WeaponToUse").GetComponent<UnityEngine.UI.Image> ().sprite = GameObject.Find ("Track_Shop_Defense_" + (_numUseWeaponDefense + 1).ToString()).transform.FindChild ("Image_Back").transform.FindChild ("Image_Icon").GetComponent<UnityEngine.UI.Image> ().sprite;
	}

	/// <summary>
	/// Awake runs before Start on this object, so all data is in memory before the first view is
	/// built.
	/// </summary>
	void Awake(){
		// Grid cells are sized from the screen: on 1280×720 each cell is 1216×216.
		GameObject.Find ("Scroll").GetComponent<UnityEngine.UI.GridLayoutGroup> ().cellSize = new Vector2 (Screen.width * 0.95f, Screen.height * 0.3f);
		// Dictionary.Add throws on a duplicate key, and these static dictionaries still hold the
		// previous visit's entries, so they are emptied before reloading.
		Dic_Weapon_Defense.Clear ();
		Dic_Weapon_Exploision.Clear ();
		Dic_Weapon_Canon.Clear ();
		Dic_Weapon_Gun.Clear ();
		Function_LoadDataXml_GunSystem ("load");
		Function_LoadDataXml_CanonSystem ("load");
		Function_LoadDataXml_ExploisionSystem ("load");
		Function_LoadDataXml_DefenseSystem ("load");
		Function_LoadDataXml_CoinUser ("load");
	}
	void Update(){
		// GetKeyDown is true only on the frame the key goes down, so a key still held from the
		// screen before does not leave the shop.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Every file is saved before the scene changes, because the dictionaries are the only
			// place edits made in the shop are held.
			GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode> ().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode> ().Sound_ButtonBack);
			Function_LoadDataXml_CoinUser ("save");
			Function_LoadDataXml_GunSystem ("save");
			Function_LoadDataXml_CanonSystem ("save");
			Function_LoadDataXml_DefenseSystem ("save");
			Function_LoadDataXml_ExploisionSystem ("save");
			Application.LoadLevel (Select_Map_MainCode._nameSceneLevel);
		}
	}
	/// <summary>
	/// Loads the gun XML; "load" fills Dic_Weapon_Gun and any other value writes the dictionary
	/// back into the same nodes. Item fields are read by child position, so the file's element
	/// order is fixed.
	/// </summary>
	public static void Function_LoadDataXml_GunSystem (string saveOrLoad) {
		XmlDocument doc = new XmlDocument ();
		doc.Load (ModuleClass._pathXml_Weapon_Gun);
		XmlElement root = doc.DocumentElement;
		// Set in both modes, so the count reflects the file on disk at the time of the call.
		Soluong_Gun = root.ChildNodes.Count;
		for (int i = 0; i <= root.ChildNodes.Count - 1; i++) {
			XmlNode Item = root.ChildNodes [i];
			if (saveOrLoad == "load") {
				// Child 12 is never read. Children 6, 7, 10 and 11 are loaded but not written back
				// on save, so those fields keep whatever value the file already has.
				Dic_Weapon_Gun.Add ("TenSung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [0].InnerText));
				Dic_Weapon_Gun.Add ("NoiDung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [1].InnerText));
				Dic_Weapon_Gun.Add ("GiaUnlock_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [2].InnerText));
				Dic_Weapon_Gun.Add ("GiaUpgrade_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [3].InnerText));
				Dic_Weapon_Gun.Add ("GiaBangDan_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [4].InnerText));
				Dic_Weapon_Gun.Add ("LevelSung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [5].InnerText));
				Dic_Weapon_Gun.Add ("SoDanToiDaTrongBang_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [6].InnerText));
				Dic_Weapon_Gun.Add ("SoBangDanToiDa_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [7].InnerText));
				Dic_Weapon_Gun.Add ("SoDanHienCo_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [8].InnerText));
				Dic_Weapon_Gun.Add ("SatThuong_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [9].InnerText));
				Dic_Weapon_Gun.Add ("TimeReload_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [10].InnerText));
				Dic_Weapon_Gun.Add ("TimeDelay_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [11].InnerText));
				Dic_Weapon_Gun.Add ("UnlockOLevel_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [13].InnerText));
				Dic_Weapon_Gun.Add ("Use_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [14].InnerText));
				// If several items are marked "yes", the last one wins; if none is, the static
				// index keeps its earlier value, which starts at 0.
				if (ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [14].InnerText) == "yes") {
					_numUseWeaponGun = i;
				}    
			} else {
				// Save looks up every key by index, so a file with more items than were loaded
				// throws KeyNotFoundException.
				Item.ChildNodes [0].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Gun ["TenSung_" + i.ToString ()]);
				Item.ChildNodes [1].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Gun ["NoiDung_" + i.ToString ()]);
				Item.ChildNodes [2].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Gun ["GiaUnlock_" + i.ToString ()]);
				Item.ChildNodes [3].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Gun ["GiaUpgrade_" + i.ToString ()]);
				Item.ChildNodes [4].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Gun ["GiaBangDan_" + i.ToString ()]);
				Item.ChildNodes [5].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Gun ["LevelSung_" + i.ToString ()]);
				Item.ChildNodes [8].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Gun ["SoDanHienCo_" + i.ToString ()]);
				Item.ChildNodes [13].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Gun ["UnlockOLevel_" + i.ToString ()]);
				Item.ChildNodes [14].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Gun ["Use_" + i.ToString ()]);
				Item.ChildNodes [9].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Gun ["SatThuong_" + i.ToString ()]);
				// The whole file is written once per item, so the final write holds every item's
				// values.
				doc.Save (ModuleClass._pathXml_Weapon_Gun);
			}
		}
	}
	/// <summary>
	/// Same layout and rules as the gun file, using Dic_Weapon_Canon and _numUseWeaponCanon.
	/// </summary>
	public static void Function_LoadDataXml_CanonSystem (string saveOrLoad) {
		XmlDocument doc = new XmlDocument ();
		doc.Load (ModuleClass._pathXml_Weapon_Canon);
		XmlElement root = doc.DocumentElement;
		Soluong_Canon = root.ChildNodes.Count;
		for (int i = 0; i <= root.ChildNodes.Count - 1; i++) {
			XmlNode Item = root.ChildNodes [i];
			if (saveOrLoad == "load") {
				Dic_Weapon_Canon.Add ("TenSung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [0].InnerText));
				Dic_Weapon_Canon.Add ("NoiDung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [1].InnerText));
				Dic_Weapon_Canon.Add ("GiaUnlock_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [2].InnerText));
				Dic_Weapon_Canon.Add ("GiaUpgrade_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [3].InnerText));
				Dic_Weapon_Canon.Add ("GiaBangDan_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [4].InnerText));
				Dic_Weapon_Canon.Add ("LevelSung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [5].InnerText));
				Dic_Weapon_Canon.Add ("SoDanToiDaTrongBang_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [6].InnerText));
				Dic_Weapon_Canon.Add ("SoBangDanToiDa_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [7].InnerText));
				Dic_Weapon_Canon.Add ("SoDanHienCo_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [8].InnerText));
				Dic_Weapon_Canon.Add ("SatThuong_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [9].InnerText));
				Dic_Weapon_Canon.Add ("TimeReload_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [10].InnerText));
				Dic_Weapon_Canon.Add ("TimeDelay_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [11].InnerText));
				Dic_Weapon_Canon.Add ("UnlockOLevel_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [13].InnerText));
				Dic_Weapon_Canon.Add ("Use_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [14].InnerText));
				if (ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [14].InnerText) == "yes") {
					_numUseWeaponCanon = i;
				}   
			} else {
				Item.ChildNodes [0].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Canon ["TenSung_" + i.ToString ()]);
				Item.ChildNodes [1].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Canon ["NoiDung_" + i.ToString ()]);
				Item.ChildNodes [2].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Canon ["GiaUnlock_" + i.ToString ()]);
				Item.ChildNodes [3].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Canon ["GiaUpgrade_" + i.ToString ()]);
				Item.ChildNodes [4].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Canon ["GiaBangDan_" + i.ToString ()]);
				Item.ChildNodes [5].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Canon ["LevelSung_" + i.ToString ()]);
				Item.ChildNodes [8].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Canon ["SoDanHienCo_" + i.ToString ()]);
				Item.ChildNodes [13].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Canon ["UnlockOLevel_" + i.ToString ()]);
				Item.ChildNodes [14].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Canon ["Use_" + i.ToString ()]);
				Item.ChildNodes [9].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Canon ["SatThuong_" + i.ToString ()]);
				doc.Save (ModuleClass._pathXml_Weapon_Canon);
			}
		}
	}
	/// <summary>
	/// The exploision file uses its own layout: damage sits at child 7, unlock at 11, Use at 12,
	/// current ammo at 13 and maximum at 14.
	/// </summary>
	public static void Function_LoadDataXml_ExploisionSystem (string saveOrLoad) {
		XmlDocument doc = new XmlDocument ();
		doc.Load (ModuleClass._pathXml_Weapon_Exploision);
		XmlElement root = doc.DocumentElement;
		Soluong_Exploision = root.ChildNodes.Count;
		for (int i = 0; i <= root.ChildNodes.Count - 1; i++) {
			XmlNode Item = root.ChildNodes [i];
			if (saveOrLoad == "load") {
				Dic_Weapon_Exploision.Add ("TenSung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [0].InnerText));
				Dic_Weapon_Exploision.Add ("NoiDung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [1].InnerText));
				Dic_Weapon_Exploision.Add ("GiaUnlock_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [2].InnerText));
				Dic_Weapon_Exploision.Add ("GiaUpgrade_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [3].InnerText));
				Dic_Weapon_Exploision.Add ("GiaBangDan_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [4].InnerText));
				Dic_Weapon_Exploision.Add ("LevelSung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [5].InnerText));
				// Children 6, 8, 9 and 10 are not read; child 14 (SoDanToiDa_) is loaded but not
				// written back on save.
				Dic_Weapon_Exploision.Add ("UnlockOLevel_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [11].InnerText));
				Dic_Weapon_Exploision.Add ("Use_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [12].InnerText));
				Dic_Weapon_Exploision.Add ("SoDanHienCo_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [13].InnerText));
				Dic_Weapon_Exploision.Add ("SoDanToiDa_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [14].InnerText));
				Dic_Weapon_Exploision.Add ("SatThuong_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [7].InnerText));
				if (ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [12].InnerText) == "yes") {
					_numUseWeaponExploision = i;
				}    
			} else {
				Item.ChildNodes [0].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Exploision ["TenSung_" + i.ToString ()]);
				Item.ChildNodes [1].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Exploision ["NoiDung_" + i.ToString ()]);
				Item.ChildNodes [2].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Exploision ["GiaUnlock_" + i.ToString ()]);
				Item.ChildNodes [3].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Exploision ["GiaUpgrade_" + i.ToString ()]);
				Item.ChildNodes [4].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Exploision ["GiaBangDan_" + i.ToString ()]);
				Item.ChildNodes [5].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Exploision ["LevelSung_" + i.ToString ()]);
				Item.ChildNodes [11].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Exploision ["UnlockOLevel_" + i.ToString ()]);
				Item.ChildNodes [12].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Exploision ["Use_" + i.ToString ()]);
				Item.ChildNodes [13].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Exploision ["SoDanHienCo_" + i.ToString ()]);
				Item.ChildNodes [7].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Exploision ["SatThuong_" + i.ToString ()]);
				// As with the other files, the document is rewritten after each item.
				doc.Save (ModuleClass._pathXml_Weapon_Exploision);
			}
		}
	}
	/// <summary>
	/// The defense file holds fewer fields: Power sits at child 5, unlock at 7 and Use at 8, and
	/// child 6 is never read.
	/// </summary>
	public static void Function_LoadDataXml_DefenseSystem (string saveOrLoad){
		XmlDocument doc = new XmlDocument ();
		doc.Load (ModuleClass._pathXml_Weapon_Defense);
		XmlElement root = doc.DocumentElement;
		Soluong_Defense = root.ChildNodes.Count;
		for (int i = 0; i <= root.ChildNodes.Count - 1; i++) {
			XmlNode Item = root.ChildNodes [i];
			if (saveOrLoad == "load") {
				Dic_Weapon_Defense.Add ("TenSung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [0].InnerText));
				Dic_Weapon_Defense.Add ("NoiDung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [1].InnerText));
				Dic_Weapon_Defense.Add ("GiaUnlock_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [2].InnerText));
				Dic_Weapon_Defense.Add ("GiaUpgrade_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [3].InnerText));
				Dic_Weapon_Defense.Add ("LevelSung_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [4].InnerText));
				Dic_Weapon_Defense.Add ("UnlockOLevel_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [7].InnerText));
				Dic_Weapon_Defense.Add ("Use_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [8].InnerText));
				// "Power_" stands in for the "SatThuong_" key the other categories use, and
				// Function_ShowWeaponSystem_Defense reads it.
				Dic_Weapon_Defense.Add ("Power_" + i.ToString (), ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [5].InnerText));
				if (ClassEnCryptDecrypt.Function_Decrypt (Item.ChildNodes [8].InnerText) == "yes") {
					_numUseWeaponDefense = i;
				}    
			} else {
				Item.ChildNodes [0].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Defense ["TenSung_" + i.ToString ()]);
				Item.ChildNodes [1].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Defense ["NoiDung_" + i.ToString ()]);
				Item.ChildNodes [2].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Defense ["GiaUnlock_" + i.ToString ()]);
				Item.ChildNodes [3].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Defense ["GiaUpgrade_" + i.ToString ()]);
				Item.ChildNodes [4].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Defense ["LevelSung_" + i.ToString ()]);
				Item.ChildNodes [7].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Defense ["UnlockOLevel_" + i.ToString ()]);
				Item.ChildNodes [8].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Defense ["Use_" + i.ToString ()]);
				Item.ChildNodes [5].InnerText = ClassEnCryptDecrypt.Function_Encrypt (Dic_Weapon_Defense ["Power_" + i.ToString ()]);
				doc.Save (ModuleClass._pathXml_Weapon_Defense);
			}
		}
	}
	/// <summary>
	/// Reads or writes the coin total stored in the root's first child. Example: file 300 and
	/// offset 50 give _CoinOfUser 350 on load; the display shows 300 and save writes 300 back.
	/// </summary>
	public static void Function_LoadDataXml_CoinUser(string saveOrLoad){
		XmlDocument doc = new XmlDocument ();
		doc.Load (ModuleClass._pathCoinUser);
		XmlElement root = doc.DocumentElement;
		XmlNode Item = root.FirstChild;
		if (saveOrLoad == "load") {
			// int.Parse throws if the decrypted text is not an integer, which stops Awake before
			// the coin label is set.
			_CoinOfUser =  int.Parse(ClassEnCryptDecrypt.Function_Decrypt(Item.InnerText)) + GoogleAdmobMainCode._intRamdomCoin; 
		} else {
			Item.InnerText = ClassEnCryptDecrypt.Function_Encrypt (((_CoinOfUser - GoogleAdmobMainCode._intRamdomCoin)).ToString());
			doc.Save(ModuleClass._pathCoinUser);
		}
		// The label may be absent in the scene that calls this, so a failed lookup is caught and
		// ignored.
		try{
			GameObject.Find("Text_Coin").GetComponent<UnityEngine.UI.Text>().text = (_CoinOfUser - GoogleAdmobMainCode._intRamdomCoin).ToString() + " $";
		}catch(Exception){
			
		}
	}
	/// <summary>
	/// Activates the given screen with the forward sound; screens named "ScreenCoin" and
	/// "ScreenWatchAds" also get their text filled in.
	/// </summary>
	public void Function_ShowScreen(GameObject _Screen){
		GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode> ().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode> ().Sound_ButtonNext);
		_Screen.SetActive (true);
		if (_Screen.name == "ScreenCoin") {
			// Shows the coin total without the offset, the same figure as Text_Coin.
			_Screen.transform.FindChild ("Image_Icon").transform.FindChild("Text_Price").GetComponent<UnityEngine.UI.Text> ().text = (_CoinOfUser -GoogleAdmobMainCode._intRamdomCoin).ToString () + " $";
		} else if (_Screen.name == "ScreenWatchAds") {
			GameObject.Find ("Text_ContentAd").GetComponent<UnityEngine.UI.Text> ().text = "watch one ad to get 500 coins!";
		}
	}
	/// <summary>
	/// Opens the coin prompt directly, without the button sound the other screen handlers play.
	/// </summary>
	public void Function_ShowFreeCoin_Ammo(){
		ScreenAskCoin.SetActive (true);
	}
	/// <summary>
	/// Plays the back sound and deactivates the given screen.
	/// </summary>
	public void Function_HideScreen(GameObject _Screen){
		GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode> ().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode> ().Sound_ButtonBack);
		_Screen.SetActive (false);
	}
	/// <summary>
	/// Saves everything first, then loads the named scene. "Gameplay" gets a start sound, a random
	/// tip and a 4-second delay instead of an immediate load.
	/// </summary>
	public void Function_OpenScene(string _name){
		Function_LoadDataXml_CoinUser ("save");
		Function_LoadDataXml_GunSystem ("save");
		Function_LoadDataXml_CanonSystem ("save");
		Function_LoadDataXml_DefenseSystem ("save");
		Function_LoadDataXml_ExploisionSystem ("save");
		if (_name == "Gameplay") {
			GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode> ().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode> ().soundStartGameplay);
			obj_ScreenNote.SetActive (true);
			Function_ShowNote ();
			// Invoke finds the method by its string name, so renaming Function_OpenGameplay stops
			// the delayed load without a compile error.
			Invoke ("Function_OpenGameplay",4.0f);
		} else {
			Application.LoadLevel (_name);
		}
	}	
	void Function_OpenGameplay(){
		Application.LoadLevel ("Gameplay");
	}
	/// <summary>
	/// Writes one of seven tips into Text_Note, which must be active; obj_ScreenNote is switched on
	/// just before this call.
	/// </summary>
	void Function_ShowNote(){
		// The integer Range excludes its maximum, so the roll is 1..7, one value per case below.
		switch (UnityEngine.Random.Range (1,8)) {
		case 1:
			GameObject.Find ("Text_Note").GetComponent<UnityEngine.UI.Text> ().text = "Don't forget upgrade your weapons! You really to neeed to do it!";
			break;
		case 2:
			GameObject.Find ("Text_Note").GetComponent<UnityEngine.UI.Text> ().text = "Have you bought stronger weapons ?";
			break;
		case 3:
			GameObject.Find ("Text_Note").GetComponent<UnityEngine.UI.Text> ().text = "Let upgrade your defense system! You don't want to miss it!";
			break;
		case 4:
			GameObject.Find ("Text_Note").GetComponent<UnityEngine.UI.Text> ().text = "Anaconda will be automaticly sent to you if your weapon is out of bullet in the fight...";
			break;
		case 5:
			GameObject.Find ("Text_Note").GetComponent<UnityEngine.UI.Text> ().text = "Pro version is more interesting, let buy it now!";
			break;
		case 6:
			GameObject.Find ("Text_Note").GetComponent<UnityEngine.UI.Text> ().text = "Zombies are stronger. Attention!";
			break;
		case 7:
			GameObject.Find ("Text_Note").GetComponent<UnityEngine.UI.Text> ().text = "Let three fighter fight together! You will be more and more stronger!";
			break;
		}
	}
	/// <summary>
	/// Does the same sound, save and scene load as the Escape key in Update.
	/// </summary>
	public void Function_BackSelection(){
		GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode> ().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent<Audio_MainCode> ().Sound_ButtonBack);
		Function_LoadDataXml_CoinUser ("save");
		Function_LoadDataXml_GunSystem ("save");
		Function_LoadDataXml_CanonSystem ("save");
		Function_LoadDataXml_DefenseSystem ("save");
		Function_LoadDataXml_ExploisionSystem ("save");
		Application.LoadLevel (Select_Map_MainCode._nameSceneLevel);
	}
	/// <summary>
	/// Moves to the next category and rebuilds the header, lock state and no-ammo note. The
	/// position wraps after defense: _stt 4 → 5 → 1.
	/// </summary>
	public void Function_ShowRight(){
		GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = string.Empty;
		// Switching the track object off and on again runs the OnDisable and OnEnable of its
		// components.
		obj_TrackWeapon.SetActive (false);
		obj_TrackWeapon.SetActive (true);
		_stt += 1;
		if(_stt == 5){
			_stt = 1;
		}
		switch(_stt){
		case 1:
			Function_ShowWeaponSystem_Gun ();
			GameObject.Find ("Text_TitleWeapon").GetComponent<UnityEngine.UI.Text> ().text = "WEAPONS";
			GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [0];
			// A PlayerPrefs value of 1 under "DuocSuDung_Gun" skips the ammo check. Otherwise,
			// Shop_Track_MainCode.DuocSuDung_Gun is treated as 1-based, so a value of 1 checks
			// "SoDanHienCo_0".
			if (PlayerPrefs.GetInt ("DuocSuDung_Gun") == 1) {
					GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = string.Empty;
			} else if (int.Parse (Dic_Weapon_Gun ["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun - 1).ToString ()]) == 0) {
				GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = "NOTE: Your weapon you equieped have not any bullet!";
			}
			break;
		case 2:
			Function_ShowWeaponSystem_Canon ();
			// The canon category appears locked (lock image visible, locked track sprite) unless
			// the unlockTom preference decrypts to "yes"; the canon data is shown either way.
			if (ClassEnCryptDecrypt.Function_Decrypt (PlayerPrefs.GetString ("unlockTom")) == "yes") {
				GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [0];
			} else {
				GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = Color.white;
				GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [1];
			}
			GameObject.Find ("Text_TitleWeapon").GetComponent<UnityEngine.UI.Text> ().text = "SPECIAL";
			// The ammo warning uses the 1-based selection from Shop_Track_MainCode, while the view
			// above used _numUseWeaponCanon.
			if (int.Parse (Dic_Weapon_Canon ["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1).ToString()]) == 0) {
				GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = "NOTE: Your weapon you equieped have not any bullet!";
			}
			break;
		case 3:
			Function_ShowWeaponSystem_Exploision ();
			// The exploision category uses the unlockTracy preference in the same way the canon
			// category uses unlockTom.
			if (ClassEnCryptDecrypt.Function_Decrypt (PlayerPrefs.GetString ("unlockTracy")) == "yes") {
				GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [0];
			} else {
				GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = Color.white;
				GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [1];
			}
			GameObject.Find ("Text_TitleWeapon").GetComponent<UnityEngine.UI.Text> ().text = "BOOMS";
			if (int.Parse (Dic_Weapon_Exploision ["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Exploision - 1).ToString()]) == 0) {
				GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = "NOTE: Your weapon you equieped have not any bullet!";
			}
			break;
		case 4:
			// Defense is always shown as unlocked and has no ammo check.
			Function_ShowWeaponSystem_Defense ();
			GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [0];
			GameObject.Find ("Text_TitleWeapon").GetComponent<UnityEngine.UI.Text> ().text = "DEFENSE";
			break;
		}
		// Both sprites come from the 1-based position, so each array needs at least four entries.
		GameObject.Find ("Image_Stt").GetComponent<UnityEngine.UI.Image> ().sprite = _spriterSTT [_stt - 1];
		GameObject.Find ("Image_Icon").GetComponent<UnityEngine.UI.Image> ().sprite = _iconWeapon [_stt - 1];
	}
	/// <summary>
	/// Mirror of Function_ShowRight that steps backwards; the position wraps from gun to defense:
	/// _stt 1 → 0 → 4.
	/// </summary>
	public void Function_ShowLeft(){
		GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = string.Empty;
		obj_TrackWeapon.SetActive (false);
		obj_TrackWeapon.SetActive (true);
		_stt -= 1;
		if(_stt == 0){
			_stt = 4;
		}
		switch(_stt){
		case 1:
			Function_ShowWeaponSystem_Gun ();
			GameObject.Find ("Text_TitleWeapon").GetComponent<UnityEngine.UI.Text> ().text = "WEAPONS";
			GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [0];
			// The same rule as in Function_ShowRight: a PlayerPrefs value of 1 skips the check,
			// and otherwise the 1-based selection is shifted down by one to build the ammo key.
			if (PlayerPrefs.GetInt ("DuocSuDung_Gun") == 1) {
				GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = string.Empty;
			} else if (int.Parse (Dic_Weapon_Gun ["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun - 1).ToString ()]) == 0) {
				GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = "NOTE: Your weapon you equieped have not any bullet!";
			}
			break;
		case 2:
			Function_ShowWeaponSystem_Canon ();
			if (ClassEnCryptDecrypt.Function_Decrypt (PlayerPrefs.GetString ("unlockTom")) == "yes") {
				GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [0];
			} else {
				GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = Color.white;
				GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [1];
			}
			GameObject.Find ("Text_TitleWeapon").GetComponent<UnityEngine.UI.Text> ().text = "SPECIAL";
			if (int.Parse (Dic_Weapon_Canon ["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1).ToString()]) == 0) {
				GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = "NOTE: Your weapon you equieped have not any bullet!";
			}
			break;
		case 3:
			Function_ShowWeaponSystem_Exploision ();
			if (ClassEnCryptDecrypt.Function_Decrypt (PlayerPrefs.GetString ("unlockTracy")) == "yes") {
				GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [0];
			} else {
				GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = Color.white;
				GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [1];
			}
			GameObject.Find ("Text_TitleWeapon").GetComponent<UnityEngine.UI.Text> ().text = "BOOMS";
			if (int.Parse (Dic_Weapon_Exploision ["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Exploision - 1).ToString()]) == 0) {
				GameObject.Find ("Text_NoBullet").GetComponent<UnityEngine.UI.Text> ().text = "NOTE: Your weapon you equieped have not any bullet!";
			}
			break;
		case 4:
			Function_ShowWeaponSystem_Defense ();
			GameObject.Find ("Image_Lock").GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("Image_Track").GetComponent<UnityEngine.UI.Image> ().sprite = _spriteTrack [0];
			GameObject.Find ("Text_TitleWeapon").GetComponent<UnityEngine.UI.Text> ().text = "DEFENSE";
			break;
		}
		GameObject.Find ("Image_Stt").GetComponent<UnityEngine.UI.Image> ().sprite = _spriterSTT [_stt - 1];
		GameObject.Find ("Image_Icon").GetComponent<UnityEngine.UI.Image> ().sprite = _iconWeapon [_stt - 1];
	}
}
