/*
 * Unlock handlers write level "1" into Shop_MainCode's static weapon dictionaries under
 * "LevelSung_" plus the slot number, so slot 3 gives "LevelSung_3". Each then passes "save" to the
 * matching Shop_MainCode routine for that weapon class.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gameplay_UnlockWeaponAndCharacter : MonoBehaviour {
	public void Function_UnlockTom () {
		// The character flag goes to PlayerPrefs, and Save writes it out at once; unlocking a
		// character also unlocks slot 0 of its weapon class.
		PlayerPrefs.SetString ("unlockTom", "yes");
		PlayerPrefs.Save ();
		Shop_MainCode.Dic_Weapon_Canon["LevelSung_0"] = 1.ToString ();
		Shop_MainCode.Function_LoadDataXml_CanonSystem ("save");
	}
	public void Function_UnlockTracy () {
		PlayerPrefs.SetString ("unlockTracy", "yes");
		PlayerPrefs.Save ();
		Shop_MainCode.Dic_Weapon_Exploision["LevelSung_0"] = 1.ToString ();
		Shop_MainCode.Function_LoadDataXml_ExploisionSystem ("save");
	}
	public void Function_UnlockWeapon_Gun (int _sttWeapon) {
		Shop_MainCode.Dic_Weapon_Gun["LevelSung_"+_sttWeapon.ToString()] = 1.ToString ();
		Shop_MainCode.Function_LoadDataXml_GunSystem ("save");
	}
	public void Function_UnlockWeapon_Canon (int _sttWeapon) {
		Shop_MainCode.Dic_Weapon_Canon["LevelSung_"+_sttWeapon.ToString()] = 1.ToString ();
		Shop_MainCode.Function_LoadDataXml_CanonSystem ("save");
	}
	public void Function_UnlockWeapon_Exploition (int _sttWeapon) {
		Shop_MainCode.Dic_Weapon_Exploision["LevelSung_"+_sttWeapon.ToString()] = 1.ToString ();
		Shop_MainCode.Function_LoadDataXml_ExploisionSystem ("save");
	}
	public void Function_UnlockWeapon_Defense (int _sttWeapon) {
		Shop_MainCode.Dic_Weapon_Defense["LevelSung_"+_sttWeapon.ToString()] = 1.ToString ();
		Shop_MainCode.Function_LoadDataXml_DefenseSystem ("save");
	}
}
