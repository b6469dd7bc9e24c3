/*
 * Shows a reward panel when the scene opens. The panel is chosen from the world name in
 * Select_Map_MainCode._nameWorld and the level number in Selec_Level._levelGameplay, both static
 * values that Start reads but does not change. Start stops the music object, plays an unlock sound
 * and resets the time scale. It then tests a fixed table of world-and-level pairs; no two pairs
 * are the same, so at most one branch fills the panel's icons, texts and sprite from one of four
 * sprite arrays. Function_GoShop, reached from Escape in Update, adds one to the shared level
 * number and loads the Shop scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockWeapon_MainCode : MonoBehaviour
{

	/// <summary>
	/// Panel that Start switches on when a pair matches. It needs a child named Background holding
	/// IconCharacter_gun, IconCharacter_canon, IconCharacter_exploition, TextUnlock and
	/// TextNameWeapon (each with a Text component) and IconGun (with an Image). Every branch looks
	/// these up by name, so a renamed or missing child makes the lookup return null and the branch
	/// throws.
	/// </summary>
	public GameObject obj_ScreenUnlockWeaponAndCharater;

	//UNLOCKWEAPON
    public Sprite[] Spr_Gun = new Sprite[7];
    /// <summary>
    /// Sprite tables used by the branches in Start: the gun branches read Spr_Gun indices 0 to 6,
    /// the canon branches Spr_Canon 0 to 8, the exploition branches Spr_Exploition 0 to 3 and the
    /// defense branches Spr_Defense 0 to 2, matching the sizes written here. These are public
    /// serialized fields, so the arrays set in the Inspector replace these initial ones. A shorter
    /// list there makes the matching branch throw IndexOutOfRangeException when it runs.
    /// </summary>
    public Sprite[] Spr_Canon = new Sprite[9];
    public Sprite[] Spr_Exploition = new Sprite[4];
    /// <summary>
    /// Spr_Defense entries are shown with all three character icons hidden, while each branch of
    /// the other three groups turns on exactly one icon.
    /// </summary>
    public Sprite[] Spr_Defense = new Sprite[3];

	// Use this for initialization
	void Start ()
	{
		// Both audio objects are found by the names Unity gives to Instantiate results, so they
		// must exist under exactly these names. GameObject.Find returns null otherwise, and this
		// line then throws, skipping everything after it, including the panel setup. Stopping the
		// music source leaves the unlock sound below playing on its own.
		GameObject.Find ("A_Music(Clone)").GetComponent <AudioSource>().Stop();
		// The sound object is looked up twice: once to call Function_PlaySound and once to read
		// the _soundUnlockWeapon clip passed to it. Both lookups use the same name.
		GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>()._soundUnlockWeapon);

		// Sets the global time scale to 1, normal speed. Time.timeScale is not reset by loading a
		// scene, so a value left by the previous scene would otherwise carry over into this one.
		// The empty catch discards any exception so the unlock checks below still run.
		try
		{
			Time.timeScale = 1;
		}catch{}

		//UNLOCK_WEAPON

		if ((Select_Map_MainCode._nameWorld == "World1") && 
		    (Selec_Level._levelGameplay == 7f)){
			// Gun branch for World1, level 7: shows only the gun character icon and Spr_Gun[0].
			// Start only ever switches the panel on, so on a level that matches no pair the panel
			// keeps the active state the scene gave it. The branches are separate ifs rather than
			// else-ifs, but because no two share a world and level, at most one of them writes to
			// the panel.
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);

			// All three character icons are set explicitly each time instead of relying on their
			// scene state. This gives exactly one visible icon for a gun, canon or exploition
			// unlock and none for a defense unlock.
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);

			// TextUnlock carries the headline and TextNameWeapon the item label. Both are
			// literals, so renaming an item means editing the matching branch.
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "vance's 9mm";

			// Within each group, the sprite index follows branch order. Gun unlocks use Spr_Gun 0
			// through 6 in the order World1-7, World2-6, World2-16, World3-4, World4-3, World4-16,
			// World5-17.
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Gun[0];
		}
		// The level is compared with float literals by exact equality, so only whole values match;
		// a stored 6 enters this World2 branch, while a value such as 6.5 would fall through every
		// branch.
		if ((Select_Map_MainCode._nameWorld == "World2") && 
		    (Selec_Level._levelGameplay == 6f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			// Same layout as the first gun branch, with the gun icon on and the other two off.
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "replica uzi";
			
			// Second gun sprite, index 1, for World2 level 6.
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Gun[1];
		}
		// World2, level 16: third gun sprite. World2 also has a canon branch at level 10, so
		// World2 has three distinct unlock levels.
		if ((Select_Map_MainCode._nameWorld == "World2") && 
		    (Selec_Level._levelGameplay == 16f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "hk mp5n";
			
			// Index 2 of Spr_Gun.
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Gun[2];
		}
		// World3, level 4: fourth gun sprite. World3 has further branches at levels 6, 10 and 15
		// in the canon and defense groups.
		if ((Select_Map_MainCode._nameWorld == "World3") && 
		    (Selec_Level._levelGameplay == 4f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "ics sig552";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Gun[3];
		}
		// World4, level 3. World4 has the most branches of any world: levels 1, 3, 7, 8, 13 and
		// 16, spread over the gun, canon and exploition groups, all distinct.
		if ((Select_Map_MainCode._nameWorld == "World4") && 
		    (Selec_Level._levelGameplay == 3f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "m4 carbine";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Gun[4];
		}
		// World4, level 16: sixth gun sprite, index 5.
		if ((Select_Map_MainCode._nameWorld == "World4") && 
		    (Selec_Level._levelGameplay == 16f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "ak-47";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Gun[5];
		}
		// World5, level 17: the last gun branch. It reads Spr_Gun[6], the final slot of the
		// seven-element default array.
		if ((Select_Map_MainCode._nameWorld == "World5") && 
		    (Selec_Level._levelGameplay == 17f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "mini gun";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Gun[6];
		}



		// First canon branch, World2 level 10. It turns on the canon icon instead of the gun icon
		// and is the only canon branch with the longer new-hero headline. Canon unlocks use
		// Spr_Canon 0 through 8 in the order World2-10, World3-6, World3-15, World4-1, World4-7,
		// World4-13, World5-2, World5-11, World6-4.
		if ((Select_Map_MainCode._nameWorld == "World2") && 
		    (Selec_Level._levelGameplay == 10f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			// Only the canon character icon is visible for every branch in this group.
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			// This headline appears only here and in the first exploition branch. All other
			// branches write the shorter UNLOCKED text.
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED NEW HERO AND THIS WEAPON";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "laser gun";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Canon[0];
		}
		// World3, level 6: second canon sprite, index 1.
		if ((Select_Map_MainCode._nameWorld == "World3") && 
		    (Selec_Level._levelGameplay == 6f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "tf2 grenade";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Canon[1];
		}
		// World3, level 15: third canon sprite, index 2.
		if ((Select_Map_MainCode._nameWorld == "World3") && 
		    (Selec_Level._levelGameplay == 15f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "poison smock";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Canon[2];
		}
		// World4, level 1: fourth canon sprite, index 3.
		if ((Select_Map_MainCode._nameWorld == "World4") && 
		    (Selec_Level._levelGameplay == 1f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "arrow grenade";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Canon[3];
		}
		// World4, level 7: fifth canon sprite, index 4. The same level number 7 in World1 shows a
		// gun, so the world name is what separates them.
		if ((Select_Map_MainCode._nameWorld == "World4") && 
		    (Selec_Level._levelGameplay == 7f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "fire gun";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Canon[4];
		}
		// World4, level 13: sixth canon sprite, index 5.
		if ((Select_Map_MainCode._nameWorld == "World4") && 
		    (Selec_Level._levelGameplay == 13f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "rpg 7";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Canon[5];
		}
		// World5, level 2: seventh canon sprite, index 6.
		if ((Select_Map_MainCode._nameWorld == "World5") && 
		    (Selec_Level._levelGameplay == 2f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "thunder gun";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Canon[6];
		}
		// World5, level 11: eighth canon sprite, index 7.
		if ((Select_Map_MainCode._nameWorld == "World5") && 
		    (Selec_Level._levelGameplay == 11f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "n7 eagle heavy";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Canon[7];
		}
		// World6, level 4: the last canon branch. It reads Spr_Canon[8], the final slot of the
		// nine-element default array.
		if ((Select_Map_MainCode._nameWorld == "World6") && 
		    (Selec_Level._levelGameplay == 4f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(true);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "nimi dk5";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Canon[8];
		}




		// First exploition branch, World4 level 8. It shows only the exploition character icon and
		// the new-hero headline. Exploition unlocks use Spr_Exploition 0 through 3 in the order
		// World4-8, World5-6, World6-1, World6-11.
		if ((Select_Map_MainCode._nameWorld == "World4") && 
		    (Selec_Level._levelGameplay == 8f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			// The exploition icon is on and the gun and canon icons are off, matching every branch
			// in this group.
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED NEW HERO AND THIS WEAPON";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "Mine";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Exploition[0];
		}
		// World5, level 6: second exploition sprite, index 1. The pair World2-6 selects a gun
		// instead.
		if ((Select_Map_MainCode._nameWorld == "World5") && 
		    (Selec_Level._levelGameplay == 6f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "molotov";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Exploition[1];
		}
		// World6, level 1: third exploition sprite, index 2.
		if ((Select_Map_MainCode._nameWorld == "World6") && 
		    (Selec_Level._levelGameplay == 1f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "fridge";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Exploition[2];
		}
		// World6, level 11: the last exploition branch. It reads Spr_Exploition[3], the final slot
		// of the four-element default array.
		if ((Select_Map_MainCode._nameWorld == "World6") && 
		    (Selec_Level._levelGameplay == 11f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "a-bomb";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Exploition[3];
		}
		
		
		//DEFENSE
		if ((Select_Map_MainCode._nameWorld == "World1") && 
		    (Selec_Level._levelGameplay == 18f)){
			// Defense branch for World1, level 18. All three character icons are switched off
			// here, so only the item sprite and texts identify the unlock. Defense unlocks use
			// Spr_Defense 0 through 2 in the order World1-18, World3-10, World5-14.
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "wooden-defense";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Defense[0];
		}
		// World3, level 10: second defense sprite, index 1.
		if ((Select_Map_MainCode._nameWorld == "World3") && 
		    (Selec_Level._levelGameplay == 10f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "brick-defense";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Defense[1];
		}
		// World5, level 14: the last branch in Start. It reads Spr_Defense[2], the final slot of
		// the three-element default array. A world and level that match none of the pairs above
		// leave the panel's children as the scene set them.
		if ((Select_Map_MainCode._nameWorld == "World5") && 
		    (Selec_Level._levelGameplay == 14f)){
			obj_ScreenUnlockWeaponAndCharater.SetActive(true);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_gun").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_canon").gameObject.SetActive(false);
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconCharacter_exploition").gameObject.SetActive(false);
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextUnlock").GetComponent <Text>().text = "UNLOCKED";
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("TextNameWeapon").GetComponent <Text>().text = "steal-defense";
			
			obj_ScreenUnlockWeaponAndCharater.transform.Find ("Background").transform.FindChild ("IconGun").GetComponent <Image>().sprite = 
				Spr_Defense[2];
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Unity reports the Android back button as KeyCode.Escape, so on that platform the
		// hardware back button also leaves this screen.
		if ( Input.GetKeyDown( KeyCode.Escape ) )
		{
			// Function_GoShop plays the back sound before loading the shop.
			Function_GoShop();
		}
	}

	/// <summary>
	/// Plays the back sound, adds one to Selec_Level._levelGameplay, then loads the Shop scene by
	/// name. Each call adds one, so calling it twice before the scene changes adds two. For
	/// example, leaving after World1 level 7 stores 8, which is the value later code reading the
	/// static will see.
	/// </summary>
	public void Function_GoShop()
	{
		// The sound object must exist under this name. Otherwise the lookup returns null and this
		// line throws before the level number changes or the scene loads.
		GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Sound_ButtonBack);
		// Start reads this same static to choose a branch, so after this increment any later run
		// of Start, without the value being reset, would test the next level number.
		Selec_Level._levelGameplay++;
		// Loads the scene by its name string, so a scene named Shop must be in the build settings
		// under exactly that name.
		Application.LoadLevel ("Shop");
	}
}
