/*
 * Handles the gameplay scene's buttons: showing and hiding overlay screens, leaving for another
 * scene, and moving on after a level. Opening or closing the object named "ScreenPause" also sets
 * Time.timeScale to 0 or 1, while other screens only toggle their active state. The three
 * scene-leaving methods first copy _timeSet from the Gameplay_MainCode on the object named "Code"
 * into the "TimeGift" PlayerPrefs key and call Shop_MainCode's five data routines with "save",
 * then call Application.LoadLevel. The two next-level methods share one table of world and level
 * checkpoints, keyed on the static Select_Map_MainCode._nameWorld and Selec_Level._levelGameplay.
 * At a checkpoint whose reward is still locked, they call Gameplay_UnlockWeaponAndCharacter on
 * this same GameObject and load "NewWeapon" without advancing the level; otherwise they add one to
 * the level and load the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Gameplay_Button : MonoBehaviour
{
    public GameObject _screenWin, _screenLose;

	// Use this for initialization
	void Start ()
    {
	
	}
    //====================================================================================
    public void Function_OpenScreen(GameObject _screen)
    {
        // Only a screen whose GameObject name is exactly "ScreenPause" (case-sensitive string
        // equality) stops time. Setting Time.timeScale to 0 freezes everything driven by scaled
        // time, while UI clicks still arrive, so the pause screen can still be closed.
        if (_screen.name == "ScreenPause")
        {
            Time.timeScale = 0;
        }
        // Every other screen is just activated while time keeps running. A null or destroyed
        // _screen fails at the name check above, before anything changes.
        _screen.SetActive(true);
    }
    //====================================================================================
    public void Function_CloseScreen(GameObject _screen)
    {
        // Closing "ScreenPause" resumes normal speed. Closing any other screen leaves
        // Time.timeScale untouched, so time stays frozen while the pause screen is still open.
        // Because the check is by name, renaming the pause object in the scene turns both methods
        // into a plain show and hide.
        if (_screen.name == "ScreenPause")
        {
            Time.timeScale = 1;
        }
        _screen.SetActive(false);
    }
    //====================================================================================
    public void Function_OpenScene(string _name)
    {
        // Time.timeScale is global and survives scene loads, so it is reset to 1 here; otherwise
        // leaving from the pause screen would start the next scene frozen. Any exception from the
        // assignment is swallowed, and the save and load below still run.
        try
        {
            Time.timeScale = 1;
        }
        catch
        {
            //Nothing
        }
        //---
        PlayerPrefs.SetInt("TimeGift", (int)GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._timeSet);
        // The line above reads _timeSet from the Gameplay_MainCode component on the GameObject
        // named "Code" and stores it as an int under "TimeGift". If _timeSet is fractional, the
        // cast drops the fraction toward zero, so 12.9 becomes 12. If no object named "Code"
        // exists, or it lacks that component, the call throws before the save and no scene is
        // loaded. Save writes PlayerPrefs to storage now rather than waiting for the application
        // to quit.
        PlayerPrefs.Save();
        //---
        Shop_MainCode.Function_LoadDataXml_GunSystem("save");
        // Shop state goes through five Shop_MainCode routines: the gun one just above, then the
        // explosion, canon, defense and coin ones here. Each is passed the mode string "save", and
        // all are called before LoadLevel is requested.
        Shop_MainCode.Function_LoadDataXml_ExploisionSystem("save");
        Shop_MainCode.Function_LoadDataXml_CanonSystem("save");
        Shop_MainCode.Function_LoadDataXml_DefenseSystem("save");
        Shop_MainCode.Function_LoadDataXml_CoinUser("save");
        // Loads the scene named by the button's argument. The level counter is left as it is,
        // unlike in the next-level methods.
        Application.LoadLevel(_name);
    }
    /// <summary>
    /// Called after a level ends; it routes to the next level, an unlock scene or the chapter
    /// scene, using only static state. Levels 21 and up go to "NewChap" with no unlock check and no
    /// increment. Below 21, the chain tests each reward checkpoint. No two branches share a world
    /// and level pair, so their order does not change which branch runs. Example: in "World3" at
    /// level 4, if Dic_Weapon_Gun["LevelSung_4"] is "0", gun 4 is unlocked and "NewWeapon" loads
    /// with the level still 4; otherwise the level becomes 5 and _name loads.
    /// </summary>
    public void Function_NextLevel(string _name)
    {
        // This is the same TimeGift and shop save as Function_OpenScene, but Time.timeScale is not
        // reset here, so the next scene starts with whatever scale is current.
        PlayerPrefs.SetInt("TimeGift", (int)GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._timeSet);
        PlayerPrefs.Save();
        //---
        Shop_MainCode.Function_LoadDataXml_GunSystem("save");
        Shop_MainCode.Function_LoadDataXml_ExploisionSystem("save");
        Shop_MainCode.Function_LoadDataXml_CanonSystem("save");
        Shop_MainCode.Function_LoadDataXml_DefenseSystem("save");
        // All saving runs before any routing, so it happens on every path, including those that
        // end at "NewWeapon" or "NewChap".
        Shop_MainCode.Function_LoadDataXml_CoinUser("save");
        //---
        if (Selec_Level._levelGameplay < 21.0f)
        {
            //--------------------------------------------------------------------------
            if (Select_Map_MainCode._nameWorld == "World1" && Selec_Level._levelGameplay == 7.0f)
            {
                //---
                if(Shop_MainCode.Dic_Weapon_Gun["LevelSung_1"] == "0")
                {
                    // Locked gun checkpoint. The reward is granted by the
                    // Gameplay_UnlockWeaponAndCharacter component on this same GameObject, so that
                    // component must be attached; otherwise GetComponent returns null and the call
                    // fails before any load. The level is not incremented on this path.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(1);
                    // "NewWeapon" is a fixed name, so the caller's _name is not used on unlock
                    // paths.
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    // The flag is no longer "0", so the level advances by one. Because
                    // _levelGameplay is static, the new value is still there after _name loads.
                    // Example: World1 level 7 becomes 8.
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World2" && Selec_Level._levelGameplay == 6.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_2"] == "0")
                {
                    // Gun checkpoints map world and level to an index: World1 level 7 gives 1,
                    // World2 level 6 gives 2, World2 level 16 gives 3, World3 level 4 gives 4,
                    // World4 level 3 gives 5, World4 level 16 gives 6 and World5 level 17 gives 7.
                    // The index passed always matches the digit in the "LevelSung_" key checked.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(2);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World2" && Selec_Level._levelGameplay == 16.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_3"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(3);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World3" && Selec_Level._levelGameplay == 4.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_4"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(4);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 3.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_5"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(5);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 16.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_6"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(6);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World5" && Selec_Level._levelGameplay == 17.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_7"] == "0")
                {
                    // World5 level 17 is the last gun checkpoint and passes index 7.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(7);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //--------------------------------------------------------------------------
            else if (Select_Map_MainCode._nameWorld == "World2" && Selec_Level._levelGameplay == 10.0f)
            {
                //---
                if (PlayerPrefs.GetString("unlockTom") != "yes")
                {
                    // This checkpoint is gated by PlayerPrefs rather than a shop dictionary. Any
                    // stored "unlockTom" value other than "yes", including an absent key, counts
                    // as locked. The character and canon index 0 are both unlocked in this one
                    // visit, before a single "NewWeapon" load.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockTom();
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(0);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    // Once "unlockTom" is "yes", World2 level 10 behaves like an ordinary level
                    // and just advances to 11.
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World3" && Selec_Level._levelGameplay == 6.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_1"] == "0")
                {
                    // Canon checkpoints read Dic_Weapon_Canon keys "LevelSung_1" to "LevelSung_8",
                    // in index order, at World3 levels 6 and 15, World4 levels 1, 7 and 13, World5
                    // levels 2 and 11, and World6 level 4. Index 0 comes only through the
                    // "unlockTom" branch above.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(1);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World3" && Selec_Level._levelGameplay == 15.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_2"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(2);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 1.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_3"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(3);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 7.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_4"] == "0")
                {
                    // This branch and the World1 level 7 gun branch differ only by world, so
                    // _nameWorld must match exactly, including case, for the right reward to be
                    // picked.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(4);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 13.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_5"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(5);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World5" && Selec_Level._levelGameplay == 2.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_6"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(6);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World5" && Selec_Level._levelGameplay == 11.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_7"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(7);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World6" && Selec_Level._levelGameplay == 4.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_8"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(8);
                    // World6 level 4 is the last canon checkpoint and the only branch that reads
                    // "LevelSung_8".
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //--------------------------------------------------------------------------
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 8.0f)
            {
                //---
                if (PlayerPrefs.GetString("unlockTracy") != "yes")
                {
                    // As with Tom, the Tracy checkpoint at World4 level 8 reads PlayerPrefs
                    // "unlockTracy". While that value is not "yes", it unlocks the character
                    // together with explosion weapon index 0.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockTracy();
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Exploition(0);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World5" && Selec_Level._levelGameplay == 6.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Exploision["LevelSung_1"] == "0")
                {
                    // Explosion checkpoints read Dic_Weapon_Exploision keys "LevelSung_1" to
                    // "LevelSung_3" at World5 level 6, World6 level 1 and World6 level 11. Each
                    // passes the matching index to Function_UnlockWeapon_Exploition.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Exploition(1);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World6" && Selec_Level._levelGameplay == 1.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Exploision["LevelSung_2"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Exploition(2);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World6" && Selec_Level._levelGameplay == 11.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Exploision["LevelSung_3"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Exploition(3);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //--------------------------------------------------------------------------
            else if (Select_Map_MainCode._nameWorld == "World1" && Selec_Level._levelGameplay == 18.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Defense["LevelSung_1"] == "0")
                {
                    // Defense checkpoints read Dic_Weapon_Defense keys "LevelSung_1" to
                    // "LevelSung_3" at World1 level 18, World3 level 10 and World5 level 14. Level
                    // 18 is the highest checkpoint level anywhere in the table, so every
                    // checkpoint lies below the 21 cut-off.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Defense(1);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World3" && Selec_Level._levelGameplay == 10.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Defense["LevelSung_2"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Defense(2);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World5" && Selec_Level._levelGameplay == 14.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Defense["LevelSung_3"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Defense(3);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel(_name);
                }
            }
            //---
            else
            {
                // Checkpoints compare the float level with ==, so only exact values match, and
                // everything else below 21 lands here. Example: World1 level 5 advances to 6 and
                // _name loads.
                Selec_Level._levelGameplay++;
                Application.LoadLevel(_name);
            }
        }
        else
        {
            // With the counter at 21 or more, "NewChap" loads and the counter stays where it is;
            // nothing here resets it.
            Application.LoadLevel("NewChap");
        }
    }
    //====================================================================================
    public void Function_SHOPNextLevel()
    {
        // Runs the same save and the same checkpoint table as Function_NextLevel, but every
        // non-unlock path loads the fixed scene "Shop" instead of a caller-supplied name, and the
        // method takes no argument. The two chains are separate copies, so a checkpoint added to
        // one must also be added to the other for both buttons to route the same way.
        // Time.timeScale is not reset here either.
        PlayerPrefs.SetInt("TimeGift", (int)GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._timeSet);
        PlayerPrefs.Save();
        //---
        Shop_MainCode.Function_LoadDataXml_GunSystem("save");
        Shop_MainCode.Function_LoadDataXml_ExploisionSystem("save");
        Shop_MainCode.Function_LoadDataXml_CanonSystem("save");
        Shop_MainCode.Function_LoadDataXml_DefenseSystem("save");
        Shop_MainCode.Function_LoadDataXml_CoinUser("save");
        //---
        if (Selec_Level._levelGameplay < 21.0f)
        {
            //--------------------------------------------------------------------------
            if (Select_Map_MainCode._nameWorld == "World1" && Selec_Level._levelGameplay == 7.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_1"] == "0")
                {
                    // Unlock paths still go to "NewWeapon", not "Shop", and leave the level as it
                    // is.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(1);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    // After the level advances, the player is sent to "Shop" instead of straight
                    // to the next level.
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World2" && Selec_Level._levelGameplay == 6.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_2"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(2);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World2" && Selec_Level._levelGameplay == 16.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_3"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(3);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World3" && Selec_Level._levelGameplay == 4.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_4"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(4);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 3.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_5"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(5);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 16.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_6"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(6);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World5" && Selec_Level._levelGameplay == 17.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Gun["LevelSung_7"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Gun(7);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //--------------------------------------------------------------------------
            else if (Select_Map_MainCode._nameWorld == "World2" && Selec_Level._levelGameplay == 10.0f)
            {
                //---
                if (PlayerPrefs.GetString("unlockTom") != "yes")
                {
                    // This uses the same PlayerPrefs gate as Function_NextLevel: Tom and canon 0
                    // are unlocked together while "unlockTom" is not "yes".
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockTom();
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(0);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World3" && Selec_Level._levelGameplay == 6.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_1"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(1);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World3" && Selec_Level._levelGameplay == 15.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_2"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(2);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 1.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_3"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(3);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 7.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_4"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(4);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 13.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_5"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(5);
                    // This is the World4 level 13 canon checkpoint; the key tested and the index
                    // passed are both 5, as in the other chain.
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World5" && Selec_Level._levelGameplay == 2.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_6"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(6);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World5" && Selec_Level._levelGameplay == 11.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_7"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(7);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World6" && Selec_Level._levelGameplay == 4.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Canon["LevelSung_8"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Canon(8);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //--------------------------------------------------------------------------
            else if (Select_Map_MainCode._nameWorld == "World4" && Selec_Level._levelGameplay == 8.0f)
            {
                //---
                if (PlayerPrefs.GetString("unlockTracy") != "yes")
                {
                    // Tracy and explosion 0 are unlocked together while "unlockTracy" is not
                    // "yes"; the key check and the calls match Function_NextLevel.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockTracy();
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Exploition(0);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World5" && Selec_Level._levelGameplay == 6.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Exploision["LevelSung_1"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Exploition(1);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World6" && Selec_Level._levelGameplay == 1.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Exploision["LevelSung_2"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Exploition(2);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World6" && Selec_Level._levelGameplay == 11.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Exploision["LevelSung_3"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Exploition(3);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //--------------------------------------------------------------------------
            else if (Select_Map_MainCode._nameWorld == "World1" && Selec_Level._levelGameplay == 18.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Defense["LevelSung_1"] == "0")
                {
                    // Defense checkpoint at World1 level 18. As in every dictionary branch, the
                    // key tested and the index passed carry the same number.
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Defense(1);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World3" && Selec_Level._levelGameplay == 10.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Defense["LevelSung_2"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Defense(2);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else if (Select_Map_MainCode._nameWorld == "World5" && Selec_Level._levelGameplay == 14.0f)
            {
                //---
                if (Shop_MainCode.Dic_Weapon_Defense["LevelSung_3"] == "0")
                {
                    GetComponent<Gameplay_UnlockWeaponAndCharacter>().Function_UnlockWeapon_Defense(3);
                    Application.LoadLevel("NewWeapon");
                }
                else
                {
                    Selec_Level._levelGameplay++;
                    Application.LoadLevel("Shop");
                }
            }
            //---
            else
            {
                // Non-checkpoint levels below 21 advance by one and open "Shop".
                Selec_Level._levelGameplay++;
                Application.LoadLevel("Shop");
            }
        }
        else
        {
            // A counter of 21 or more goes to "NewChap" from here too, skipping the shop and
            // leaving the counter unchanged.
            Application.LoadLevel("NewChap");
        }
    }
    //====================================================================================
}
