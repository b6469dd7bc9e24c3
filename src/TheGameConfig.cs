/*
 * Holds shared string constants as public static fields: identifiers for unlocking worlds 2 to 6,
 * six coin packs, and two characters. Nothing here reads or changes them.
 */
using UnityEngine;

public class TheGameConfig : MonoBehaviour
{
    public static string ID_UNLOCK_WORLD2 = "unlock_world2";
    public static string ID_UNLOCK_WORLD3 = "unlock_world3";
    public static string ID_UNLOCK_WORLD4 = "unlock_world4";
    public static string ID_UNLOCK_WORLD5 = "unlock_world5";
    public static string ID_UNLOCK_WORLD6 = "unlock_world6";

    public static string ID_COIN_PACK_1 = "coinpack_1";
    public static string ID_COIN_PACK_2 = "coinpack_2";
    public static string ID_COIN_PACK_3 = "coinpack_3";
    public static string ID_COIN_PACK_4 = "coinpack_4";
    public static string ID_COIN_PACK_5 = "coinpack_5";
    public static string ID_COIN_PACK_6 = "coinpack_6";

    /// <summary>
    /// Character identifiers use the "(Clone)" suffix that Unity gives to instantiated prefab
    /// copies.
    /// </summary>
    public static string ID_CHARACTER_TOM = "CharacterGun_Sold1(Clone)";
    public static string ID_CHARACTER_TRACY = "CharacterGun_Sold3(Clone)";
   
}
