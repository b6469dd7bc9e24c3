/*
 * Holds the storage paths of the game's XML save files as static strings, each built from
 * Application.persistentDataPath when the class is first used.
 */
using UnityEngine;

public class ModuleClass : MonoBehaviour {

	/// <summary>
	/// One level-config file per world, 1 to 6; Option_mainCode.Function_ResetAllData deletes these
	/// through these fields.
	/// </summary>
	public static string _pathXml_LevelConfig_1 = Application.persistentDataPath+"/LevelConfig_1.xml";
	public static string _pathXml_LevelConfig_2 = Application.persistentDataPath+"/LevelConfig_2.xml";
	public static string _pathXml_LevelConfig_3 = Application.persistentDataPath+"/LevelConfig_3.xml";
	public static string _pathXml_LevelConfig_4 = Application.persistentDataPath+"/LevelConfig_4.xml";
	public static string _pathXml_LevelConfig_5 = Application.persistentDataPath+"/LevelConfig_5.xml";
	public static string _pathXml_LevelConfig_6 = Application.persistentDataPath+"/LevelConfig_6.xml";

	/// <summary>
	/// Map progress per world plus the map selection file; the reset in Option_mainCode spells
	/// these same names out by hand, so renaming one here needs the matching change there.
	/// </summary>
	public static string _pathXml_MapLevel_1 = Application.persistentDataPath+"/MapLevel_1.xml";
	public static string _pathXml_MapLevel_2 = Application.persistentDataPath+"/MapLevel_2.xml";
	public static string _pathXml_MapLevel_3 = Application.persistentDataPath+"/MapLevel_3.xml";
	public static string _pathXml_MapLevel_4 = Application.persistentDataPath+"/MapLevel_4.xml";
	public static string _pathXml_MapLevel_5 = Application.persistentDataPath+"/MapLevel_5.xml";
	public static string _pathXml_MapLevel_6 = Application.persistentDataPath+"/MapLevel_6.xml";
	public static string _pathXml_MapSelection = Application.persistentDataPath+"/MapSelection.xml";

	/// <summary>
	/// Per weapon class save files and the coin file, also spelled out literally in
	/// Function_ResetAllData.
	/// </summary>
	public static string _pathXml_Weapon_Gun = Application.persistentDataPath+"/WeaponSystem_Gun.xml";
	public static string _pathXml_Weapon_Canon = Application.persistentDataPath+"/WeaponSystem_Canon.xml";
	public static string _pathXml_Weapon_Exploision = Application.persistentDataPath+"/WeaponSystem_Exploision.xml";
	public static string _pathXml_Weapon_Defense = Application.persistentDataPath+"/WeaponSystem_Defense.xml";
	public static string _pathCoinUser = Application.persistentDataPath+"/Coin_User.xml";
}
