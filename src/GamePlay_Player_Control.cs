/*
 * Handles the three soldier figures on the gameplay screen. Start, run on each soldier, resets the
 * static selection to the gun soldier, greys out the cannon or explosion soldier when its equipped
 * weapon has no ammo left, and writes the level label. Clicking a soldier records its name in
 * Gameplay_MainCode and moves the selection marker over it. The click also sets the one matching
 * static flag, refreshes the weapon icon's text, size and tint from the ammo counts in
 * Shop_MainCode's dictionaries, and plays that soldier's voice clip. Ammo keys end in the in-use
 * index from Shop_Track_MainCode minus one.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlay_Player_Control : MonoBehaviour {
	
	public AudioClip _soundManGun;
	public AudioClip _soundManCanon;
	public AudioClip _soundManExploision;
	
	/// <summary>
	/// Shared by all instances; this class only reads them, copying one onto the weapon icon on
	/// click.
	/// </summary>
	public static  Sprite _iconGun;
	public static  Sprite _iconCanon;
	public static  Sprite _iconExploision;

    /// <summary>
    /// Exactly one of these three is true after Start and after a click on any of the three named
    /// soldiers; they are static, so all soldiers share them.
    /// </summary>
    public static bool solderGun=true;
    public static bool solderCanon = false;
    public static bool solderExploition = false;

	public GameObject obj_textSorry;
	
	/// <summary>
	/// Rounds that fit in one load: the smaller of the ammo held and the per-load maximum.
	/// </summary>
	int _soDanToiDaTrongBangGun;
    int _soDanToiDaTrongBangCanon;

	// Use this for initialization
	void Start () 
	{
           // Every soldier runs Start, so the selection is reset to the gun soldier each time the
           // scene starts.
           solderGun = true;
           solderCanon = false;
           solderExploition = false;
		// With DuocSuDung_Gun at 1, the key read is "SoDanHienCo_0".
		if(int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()])==0)
		{
		}

		if(int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_"+(Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()])==0)
		{
			try
			{
				// Places the sorry text one unit right of and one unit above the soldier, then
				// tints the body, arm and hand to 0.3 grey. A missing object throws, and the catch
				// skips the rest of the tinting.
				Instantiate(obj_textSorry,GameObject.Find("Player_Canon").transform.position+new Vector3(1.0f,1,0), Quaternion.identity);
				GameObject.Find("Player_Canon").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
				GameObject.Find("Player_Canon").transform.FindChild("ArmCanon").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
				GameObject.Find("Player_Canon").transform.FindChild("ArmCanon").transform.FindChild("Hand").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
			}
			catch{}
		}
		
		if(int.Parse(Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_"+(Shop_Track_MainCode.DuocSuDung_Exploision-1).ToString()])==0)
		{
			
			try
			{
				Instantiate(obj_textSorry,GameObject.Find("Player_Exploision").transform.position+new Vector3(1.0f,1,0), Quaternion.identity);
				GameObject.Find("Player_Exploision").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
				GameObject.Find("Player_Exploision").transform.FindChild("Arm").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
				GameObject.Find("Player_Exploision").transform.FindChild("Arm").transform.FindChild("Hand").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
			}
			catch{}
		}	

        // Shows world and level, so World3 with level 4 gives "Level 3-4"; an unknown world name
        // leaves the label as it is.
        switch (Select_Map_MainCode._nameWorld)
        {
            case "World1":
                GameObject.Find("IconLevel").GetComponentInChildren<Text>().text = "Level 1-" + Selec_Level._levelGameplay.ToString();
                break;
            case "World2":
                GameObject.Find("IconLevel").GetComponentInChildren<Text>().text = "Level 2-" + Selec_Level._levelGameplay.ToString();
                break;
            case "World3":
                GameObject.Find("IconLevel").GetComponentInChildren<Text>().text = "Level 3-" + Selec_Level._levelGameplay.ToString();
                break;
            case "World4":
                GameObject.Find("IconLevel").GetComponentInChildren<Text>().text = "Level 4-" + Selec_Level._levelGameplay.ToString();
                break;
            case "World5":
                GameObject.Find("IconLevel").GetComponentInChildren<Text>().text = "Level 5-" + Selec_Level._levelGameplay.ToString();
                break;
            case "World6":
                GameObject.Find("IconLevel").GetComponentInChildren<Text>().text = "Level 6-" + Selec_Level._levelGameplay.ToString();
                break;
        }
	}

	void OnMouseDown ( )
	{	
		Gameplay_MainCode._SolderName=this.gameObject.name;
		// Moves the selection marker one unit above the clicked soldier.
		GameObject.Find("ChooseSoldier").GetComponent<Transform>().position=this.transform.position+ new Vector3 (0,1,0);

		switch (this.gameObject.name)
		{
			case "Player_Gun":
               solderGun = true;
                solderCanon = false;
                solderExploition = false;
			
				// Takes the smaller value: with 7 rounds held and a load of 30 it gives 7, and
				// with 120 held it gives 30.
				if(int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()])<int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanToiDaTrongBang_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]))
				{
					_soDanToiDaTrongBangGun=int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]);
				}
				else
				{
					_soDanToiDaTrongBangGun=int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanToiDaTrongBang_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]);
				}
			
				// The comparison is on the string, so only the exact text "0" counts as empty.
				if(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]!="0")
				{
					// The label reads load over total, for example "30 / 120".
					GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text=_soDanToiDaTrongBangGun+" / "+Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()];
					GameObject.Find("IconWeapon").transform.localScale= new Vector3(1,1,1);					
					GameObject.Find("IconWeapon").GetComponent<Image>().color=Color.white;
				}
				else
				{
					// When empty, this shows "0 / 0", shrinks the icon to 80% and tints it half
					// grey.
					GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text="0"+" / "+Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()];
					GameObject.Find("IconWeapon").transform.localScale= new Vector3(0.8f,0.8f,0.8f);
					GameObject.Find("IconWeapon").GetComponent<Image>().color=new Color(0.5f,0.5f,0.5f,1);
				}
				
			GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundMan1);


			GameObject.Find("IconWeapon").GetComponent<Image>().sprite=_iconGun;

			break;
			
			case "Player_Canon":
			
                solderGun = false;
                solderCanon = true;
                solderExploition = false;

                // Same smaller-of rule as the gun, but here it is only used to decide the empty
                // state below.
                if (int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1).ToString()]) < int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanToiDaTrongBang_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1).ToString()]))
				{
					_soDanToiDaTrongBangCanon=int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_"+(Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);
				}
				else
				{
					_soDanToiDaTrongBangCanon=int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanToiDaTrongBang_"+(Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);
				}

                    // Unlike the gun, the label shows only the total rounds held.
                    GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text = Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1).ToString()];
				
			// This is zero when either the rounds held or the per-load maximum is zero.
			if(_soDanToiDaTrongBangCanon==0)
			{				
				// Find returns null when no sorry text exists, and Unity's bool conversion turns
				// that into false. An existing sorry text is destroyed first, so a fresh message
				// appears at this soldier.
				if(GameObject.Find("TextSorry(Clone)")==false)
				{
					Instantiate(obj_textSorry,transform.position+new Vector3(1.0f,1,0), Quaternion.identity);
				}
				else
				{
					Destroy(GameObject.Find("TextSorry(Clone)"));
					Instantiate(obj_textSorry,transform.position+new Vector3(1.0f,1,0), Quaternion.identity);
				}
				GameObject.Find("IconWeapon").transform.localScale= new Vector3(0.8f,0.8f,0.8f);		
				GameObject.Find("IconWeapon").GetComponent<Image>().color=new Color(0.4f,0.4f,0.4f,1);
			
				try
				{
					// Same 0.3 grey tint that Start applies; the catch skips the rest if a part is
					// missing.
					GameObject.Find("Player_Canon").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
					GameObject.Find("Player_Canon").transform.FindChild("ArmCanon").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
					GameObject.Find("Player_Canon").transform.FindChild("ArmCanon").transform.FindChild("Hand").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
				}
				catch{}
			}
			else
			{
				GameObject.Find("IconWeapon").transform.localScale= new Vector3(1.0f,1.0f,1.0f);
				GameObject.Find("IconWeapon").GetComponent<Image>().color=Color.white;
			}

			GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundMan2);


			GameObject.Find("IconWeapon").GetComponent<Image>().sprite=_iconCanon;
			break;
			
			case "Player_Exploision":

                solderGun = false;
                solderCanon = false;
                solderExploition = true;

                // There is no load calculation here: the label is set to the total and then read
                // back to test for "0".
                GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text=Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_"+(Shop_Track_MainCode.DuocSuDung_Exploision-1).ToString()];
			if(GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text=="0")
			{	

				if(GameObject.Find("TextSorry(Clone)")==false)
				{
					Instantiate(obj_textSorry,transform.position+new Vector3(1.0f,1,0), Quaternion.identity);
				}
				else
				{
					Destroy(GameObject.Find("TextSorry(Clone)"));
					Instantiate(obj_textSorry,transform.position+new Vector3(1.0f,1,0), Quaternion.identity);
				}
			
				// The empty icon uses 0.4 grey, slightly darker than the gun's 0.5.
				GameObject.Find("IconWeapon").transform.localScale= new Vector3(0.8f,0.8f,0.8f);		
				GameObject.Find("IconWeapon").GetComponent<Image>().color=new Color(0.4f,0.4f,0.4f,1);
				
				try
				{
					GameObject.Find("Player_Exploision").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
					GameObject.Find("Player_Exploision").transform.FindChild("Arm").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
					GameObject.Find("Player_Exploision").transform.FindChild("Arm").transform.FindChild("Hand").GetComponent<SpriteRenderer>().color = new Color(0.3f,0.3f,0.3f,1);
				}
				catch{}
			}
			else
			{
				// Restores full size and a white tint, undoing an earlier empty state.
				GameObject.Find("IconWeapon").transform.localScale= new Vector3(1.0f,1.0f,1.0f);
				GameObject.Find("IconWeapon").GetComponent<Image>().color=Color.white;
			}

			// Each soldier has its own voice clip, played through the shared sound object.
			GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundMan3);

			GameObject.Find("IconWeapon").GetComponent<Image>().sprite=_iconExploision;
			break;
		}
	}
}
