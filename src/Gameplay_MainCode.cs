/*
 * Runs one level of a zombie shooting game. Start picks the equipped weapons, reads the level's
 * zombie kinds and counts from an XML map asset, and sets up the gift timer and the hint screens.
 * Each frame, Update spawns zombies after a random gap, reads the held mouse button to aim, and
 * starts a repeating Function_Shot; the reload timers then re-arm the weapons. Ammo lives as
 * strings in the static Shop_MainCode dictionaries, keyed by a name plus the equipped index minus
 * one, and is parsed and written back on every shot. _SolderName picks which of the three soldier
 * branches input and shooting follow. Start must run first, because Function_LoadLevel fills the
 * lists that Function_Zombie indexes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Xml;

public class Gameplay_MainCode : MonoBehaviour {
	
	/// <summary>
	/// Seconds Update counts down before the first call to Function_Zombie. Once this reaches zero
	/// it stays at or below zero, so a spawn is tried on every later frame and only _alloBornZombe
	/// paces them.
	/// </summary>
	private float _timeDelayBornZombie=3;
	
	public GameObject obj_BulletEmpty_Gun;
	private Transform tran_BulletEmpty_Gun;
	public static bool _BomNo =false;
	/// <summary>
	/// Computed by Function_Input from the touch point and read by Function_Shot as each bullet's Z
	/// rotation, so bullets fly along the last aim even after the touch moves out of range.
	/// </summary>
	private float _eulerBulletGun,_eulerBulletCanon;
	
	
	public Vector3 enemyPosition;
	private string _connectionString;
	
	public float _vitriWeaponGun,_vitriWeaponCanon,_vitriWeaponExploision;
	
	/// <summary>
	/// While true, Update skips input and clears both shot permissions, and Function_Shot cancels
	/// its own repeat.
	/// </summary>
	public bool _ShowScreen = false;
	
	public GameObject _sungLuc,_sungHientai,obj_textNoBullet,ojb_Hind,ojb_HindShot,ojb_HindChoose,_iconWeaponEff;
	public Transform _Bullet_Gun_posion,_Bullet_Canon_position,_BulletExploition_position;
	
	public GameObject[] _preBulletGun;
	public GameObject[] _preBulletCanon;
	public GameObject[] _preExploision;
	
	/// <summary>
	/// Static, so it outlives a scene load; Start resets it so each level begins on the gun
	/// soldier.
	/// </summary>
	public static string _SolderName="Player_Gun";
	public static GameObject _Bullet_Gun,_Bullet_Canon,_BulletExploition;
	
	AudioClip _soundGun,_soundCanon;
	
	public GameObject obj_textLoading;
	
#region Gun
//----------------GUN---------------------
	private bool _allowShotGun=false;
	/// <summary>
	/// Starts at 0 while _allowShotGun starts false, so the gun re-arms on the first frame with no
	/// screen shown. Later it is reset to the weapon's reload time at each re-arm.
	/// </summary>
	private float _timeGun;
	
	/// <summary>
	/// Rounds left in the current magazine, shown as "magazine / stock" on the weapon icon.
	/// Function_GetInfoWeapon_Gun compares against its inspector value before overwriting it.
	/// </summary>
	public int _soDanToiDaTrongBangGun;
#endregion


	#region Canon
	//----------------CANON---------------------
	private bool _allowShotCanon=true;
	/// <summary>
	/// Starts at 0 with the cannon armed, so the countdown only matters once a magazine empties or
	/// a screen clears the permission.
	/// </summary>
	private float _timeCanon;
	
	public int _soDanToiDaTrongBangCanon;
	#endregion

	
	
	
	
	#region caculator
	//---------Load Level and caculator zombie------
	public List<string> List_NameZombie = new List<string>();
	/// <summary>
	/// Parallel to List_NameZombie and List_NumZombie: the same index describes one zombie kind in
	/// all three lists.
	/// </summary>
	public List<int> List_BloodZombie = new List<int>();
	/// <summary>
	/// Remaining spawns per kind; Function_Zombie decrements these, so the lists are consumed
	/// during play.
	/// </summary>
	public List<int> List_NumZombie = new List<int>();
	
	/// <summary>
	/// One XML asset per world, chosen by Select_Map_MainCode._nameWorld.
	/// </summary>
	public TextAsset _Map1,_Map2,_Map3,_Map4,_Map5,_Map6;
	private TextAsset _xmlLevelLoad;
	/// <summary>
	/// _totalKindOfZombie holds the highest kind index, i.e. the count minus one, so
	/// Random.Range(0,_totalKindOfZombie+1) covers every kind.
	/// </summary>
	public int _totalZombie,_totalKindOfZombie;
	
	/// <summary>
	/// Base gap that Function_BoolControlBornZombie scales randomly; _timeControlZombie is the live
	/// countdown, and its initial value sets the first gap.
	/// </summary>
	public float _setTimeControlZombie=0.5f;
	private float _timeControlZombie=0.5f;
	
	/// <summary>
	/// _levelId is one-based and picks the level element in the XML.
	/// </summary>
	private int _levelId,_numZombieWasBorn=0;
	
	private GameObject _zombie;
	
	/// <summary>
	/// _alloBornZombe closes after each spawn and reopens when the gap timer expires. _haveGift is
	/// true while the gift button can be pressed.
	/// </summary>
	private bool _alloBornZombe=true,_haveGift=true;
	#endregion
	
#region Gift
//------------GIFT--------------
	public Sprite _giftOn,_giftOff;
	public GameObject _arrowGift;
	/// <summary>
	/// _timeSet is the remaining gift cooldown in seconds; _time is the full cooldown it restarts
	/// from.
	/// </summary>
	public float _timeSet,_time=20;
	public GameObject _giftText;
#endregion
	void Start () 
	{
		// The integer Random.Range excludes its maximum, so this draws 0 to 10 and rain appears on
		// 5 of 11 outcomes, about 45%.
		if(Random.Range(0,11)<=4)
		{
			Instantiate(Resources.Load<GameObject>("7_Prefab/Pre_Effect/Eff_Rain"),GameObject.Find("RainPoision").transform.position,Quaternion.Euler(new Vector3(90.0f,0.0f,0.0f)));
		}
		
		
		
		try 
		{
			// Restores normal time, since Function_ShowHindShot pauses the game with timeScale 0.
			Time.timeScale=1.0f;
			Screen.sleepTimeout=SleepTimeout.NeverSleep;
		}
		catch 
		{
			
		}
		
		
		_SolderName="Player_Gun";
			
		// The stored cooldown is read as an int. A stored 0 or a value above _time starts the
		// level with the gift ready at a full cooldown. Any other value, e.g. 12, starts with the
		// button greyed and Function_CountTimeForGift counting down from 12.
		_timeSet=PlayerPrefs.GetInt("TimeGift");
		
		if(_timeSet==0 || _timeSet>_time)
		{
			_timeSet=_time;
			PlayerPrefs.SetInt("TimeGift",(int)_time);
		}else 
		{
			_haveGift=false;
			GameObject.Find("Button_Gift").transform.localScale=new Vector3(0.6f,0.6f,0.6f);
			GameObject.Find("Button_Gift").GetComponent<Button>().enabled=false;
			GameObject.Find("Button_Gift").GetComponent<Image>().sprite= _giftOff;
			GameObject.Find("Button_Gift").GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.5f);
			GameObject.Find("Button_Gift").transform.FindChild("Image_Arrow").gameObject.SetActive(false);
		}

		
		GameObject.Find("A_Music(Clone)").GetComponent<Audio_MainCode>().Function_PlayMusic();
		// Shows the balance minus GoogleAdmobMainCode._intRamdomCoin rather than the raw coin
		// count.
		GameObject.Find("IconCoin").GetComponentInChildren<Text>().text=(Shop_MainCode._CoinOfUser-GoogleAdmobMainCode._intRamdomCoin).ToString()+" $";
		
		//Weapon'stuff
		Function_GetInfoWeapon_Gun();
		Function_GetInfoWeapon_Exploision();
		Function_GetInfoWeapon_Canon();
		Function_GetInfoWeapon_Defense();
		
		
		
		Function_LoadLevel();
		
		// A soldier whose unlock flag decrypts to "no" is destroyed, so later GameObject.Find
		// calls for it return nothing.
		if(ClassEnCryptDecrypt.Function_Decrypt(PlayerPrefs.GetString("unlockTracy"))=="no")
		{
			Destroy(GameObject.Find("Player_Exploision"));
		}
		
		if(ClassEnCryptDecrypt.Function_Decrypt(PlayerPrefs.GetString("unlockTom"))=="no")
		{
			Destroy(GameObject.Find("Player_Canon"));
		}
		
		// Waits three seconds of scaled time and then may show a hint and pause the game.
		StartCoroutine(Function_ShowHindShot(3));
		
		GameObject.Find("Text_LevelLevel").GetComponent<Text>().text=GameObject.Find("IconLevel").GetComponentInChildren<Text>().text;
	}
	
	void Update ()
	{	
		// Order per frame: gift timer, spawn gate, spawn, input, then the re-arm timers. A
		// magazine emptied by input this frame therefore starts its reload countdown in the same
		// frame.
		Function_CountTimeForGift();
		
		Function_BoolControlBornZombie();
		
		
		
		//----------------BornZombie--------------------
		if(_timeDelayBornZombie>0) 
		{
			// Uses scaled time, so the delay freezes while a hint has timeScale at 0.
			_timeDelayBornZombie-=Time.deltaTime;
			
			
		}else 
		{
			
			Function_Zombie();
		}
		// While a screen is shown, both shot permissions are cleared and the shooting animation
		// stops. Function_AllowShotGun still counts down, but it waits to re-arm until the screen
		// is closed.
		if(_ShowScreen==false)
		{
			Function_Input();
		}else 
		{
			_allowShotGun=false;
			_allowShotCanon=false;
			GameObject.Find(_SolderName).GetComponent<Animator>().SetBool("shot",false);
		}
		
		Function_AllowShotGun();
		Function_AllowShotCanon();
		
	}
	
	void Function_Input()
	{
		// Only a held button aims and fires. Each held frame recomputes the aim and starts a
		// repeating Function_Shot if none is running; releasing the button cancels it.
		if(Input.GetMouseButton(0))//Neu nguoi choi click chuot
		{
			// This fails only for points that are both at or below y -3.5 and at or right of x
			// 6.5. For example, (7,-4) stops shooting, while (7,0) and (0,-4) pass.
			if(Camera.main.ScreenToWorldPoint( Input.mousePosition).y > -3.5f || Camera.main.ScreenToWorldPoint( Input.mousePosition).x < 6.5f)//Gioi han cua Vi tri bian Solder
			{
				
				enemyPosition=Camera.main.ScreenToWorldPoint( Input.mousePosition);
			
			
				// A point with x at or left of -4 changes nothing: the aim, the animation and any
				// running repeat all stay as they were.
				if(enemyPosition.x > -4.0f)//Neu vi tri cham x gioi han Solder
				{
					if(_SolderName=="Player_Gun")//Neu nhan vat cua nguoi choi la tuy sung
					{
						GameObject.Find(_SolderName).GetComponent<Animator>().SetBool("shot",true);
						
						// Converts the slope to degrees with 3.14 for pi. For example, dx 4 and dy
						// 4 give atan(1) = 0.785 rad, which is about 45 degrees, so the bullet
						// angle is -45 and the arm gets 53. Atan cannot tell left from right, so a
						// target behind the muzzle gets the mirrored angle.
						_eulerBulletGun = -90 + (Mathf.Atan((enemyPosition.y-_Bullet_Gun_posion.position.y)/(enemyPosition.x-_Bullet_Gun_posion.position.x))*180/3.14f);
					
					
						GameObject.Find("ArmGun").transform.eulerAngles=new Vector3(0.0f,0.0f,_eulerBulletGun+98.0f);
					
						// IsInvoking with no name checks every pending invoke on this behaviour.
						// Once a repeat runs, its interval stays fixed until CancelInvoke, even if
						// the weapon changes.
						if(IsInvoking()==false)//Neu ko co hieu ung InvokeRepeating Function_Shot
						{
							// The first shot comes after 0.01 s, and the repeat interval is the
							// equipped gun's TimeDelay entry parsed as float.
							InvokeRepeating("Function_Shot",0.01f,float.Parse(Shop_MainCode.Dic_Weapon_Gun["TimeDelay_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]));
						}
					}
					if(_SolderName=="Player_Canon")
					{
						GameObject.Find(_SolderName).GetComponent<Animator>().SetBool("shot",true);
						// For these two cannon bullets the angle is taken from the "Path 1" object
						// with absolute differences, so it always lies between -80 and +10
						// degrees, whatever side the target is on.
						if(_Bullet_Canon.name=="BulletCanon_5" || _Bullet_Canon.name=="BulletCanon_6")
						{
							_eulerBulletCanon = -80 + (Mathf.Atan(Mathf.Abs(enemyPosition.y-GameObject.Find("Path 1").GetComponent<Transform>().position.y)/Mathf.Abs(enemyPosition.x-GameObject.Find("Path 1").GetComponent<Transform>().position.x))*180/3.14f);
						}else 	
						{
							_eulerBulletCanon = -90 + (Mathf.Atan((enemyPosition.y-_Bullet_Canon_position.position.y)/(enemyPosition.x-_Bullet_Canon_position.position.x))*180/3.14f);
						}
						

						// The arm uses a fixed +115 degree offset over the bullet angle to line
						// the sprite up.
						GameObject.Find("ArmCanon").transform.eulerAngles=new Vector3(0.0f,0.0f,_eulerBulletCanon+115.0f);
						
						if(_Bullet_Canon.name=="BulletCanon_5" || _Bullet_Canon.name=="BulletCanon_6")
						{
							_eulerBulletCanon = -80 + (Mathf.Atan(Mathf.Abs(enemyPosition.y-GameObject.Find("Path 1").GetComponent<Transform>().position.y)/Mathf.Abs(enemyPosition.x-GameObject.Find("Path 1").GetComponent<Transform>().position.x))*180/3.14f);
						}else 	
						{
							_eulerBulletCanon = -90 + (Mathf.Atan((enemyPosition.y-_Bullet_Canon_position.position.y)/(enemyPosition.x-_Bullet_Canon_position.position.x))*180/3.14f);
						}
						
						if(IsInvoking()==false)
						{
							InvokeRepeating("Function_Shot",0.01f,float.Parse(Shop_MainCode.Dic_Weapon_Canon["TimeDelay_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]));
						}
						
						
					}
					if(_SolderName=="Player_Exploision")
					{
						GameObject.Find(_SolderName).GetComponent<Animator>().SetBool("shot",true);
						
						if(IsInvoking()==false)
						{
							
							// The explosive fires on a fixed 4 second interval, with no shop delay
							// lookup.
							InvokeRepeating("Function_Shot",0.01f,4.0f);
						}
					}
					
				}
				
			}else 
			{
				GameObject.Find(_SolderName).GetComponent<Animator>().SetBool("shot",false);//Neu vtri cham ko thuoc gioi han Solder thi cho animation Shot=false
				CancelInvoke();//Huy hieu ung InvokeRepeating Function_Shot
			}
				
		}else 
		{
			
			GameObject.Find(_SolderName).GetComponent<Animator>().SetBool("shot",false);
			CancelInvoke();
		}	
		
	}
	
	/// <summary>
	/// Walks the one-based gun slots and destroys every hand object except the equipped one. For
	/// the equipped slot it binds the bullet prefab (array index i-1), the "Bullet_Starting" muzzle
	/// and the HUD icon, then fills the magazine.
	/// </summary>
	void Function_GetInfoWeapon_Gun()
	{
		for(int i=1;i<=Shop_MainCode.Soluong_Gun;i++)
		{
			if(i!=Shop_Track_MainCode.DuocSuDung_Gun)
			{
				Destroy(GameObject.Find("WeaponGunHand_"+i.ToString()));
			}else 
			{
				_Bullet_Gun=_preBulletGun[i-1];
				_Bullet_Gun_posion=GameObject.Find("WeaponGunHand_"+i.ToString()).transform.FindChild("Bullet_Starting");
				
				_sungHientai=GameObject.Find("WeaponGunHand_"+i.ToString());
				
				GamePlay_Player_Control._iconGun=GameObject.Find("WeaponGunHand_"+i.ToString()).GetComponent<SpriteRenderer>().sprite;
				GameObject.Find("IconWeapon").GetComponent<Image>().sprite=GamePlay_Player_Control._iconGun;
				_vitriWeaponGun=i;
				
				// The current field value is the threshold. With an inspector value of 10 and a
				// clip size of 7, a stock of 20 gives a magazine of 7, while a stock of 5 gives 5.
				if(int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()])>=_soDanToiDaTrongBangGun)
				{
					_soDanToiDaTrongBangGun=int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanToiDaTrongBang_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]);
				}else 
				{
					_soDanToiDaTrongBangGun=int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]);
				}
				
				// A stock of "0" shows "0 / 0", whatever the magazine value.
				if(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]!="0")
				{
					GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text=_soDanToiDaTrongBangGun.ToString()+" / "+Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()];
				}else 
				{
					GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text="0"+" / "+Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()];
				}
			}
			
		}
		
	}
	
	/// <summary>
	/// Same slot walk as the gun, but without the HUD text; the cannon shows its stock only once
	/// Function_Shot runs.
	/// </summary>
	void Function_GetInfoWeapon_Canon()
	{
		for(int i=1;i<=Shop_MainCode.Soluong_Canon;i++)
		{
			if(i!=Shop_Track_MainCode.DuocSuDung_Canon)
			{
				Destroy(GameObject.Find("WeaponCanonHand_"+i.ToString()));
			}else 
			{
				_Bullet_Canon=_preBulletCanon[i-1];
				Debug.Log(_Bullet_Canon.name);
				_Bullet_Canon_position=GameObject.Find("WeaponCanonHand_"+i.ToString()).transform.FindChild("Bullet_Starting");
				
				GamePlay_Player_Control._iconCanon=GameObject.Find("WeaponCanonHand_"+i.ToString()).GetComponent<SpriteRenderer>().sprite;
				_vitriWeaponGun=i;
				
				
				if(int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()])>=_soDanToiDaTrongBangCanon)
				{
					_soDanToiDaTrongBangCanon=int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanToiDaTrongBang_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);
				}else 
				{
					_soDanToiDaTrongBangCanon=int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);
				}
			}
			
		}
	}
	
	/// <summary>
	/// The explosive has no magazine; only the prefab, muzzle and icon are bound.
	/// </summary>
	void Function_GetInfoWeapon_Exploision()
	{
		for(int i=1;i<=Shop_MainCode.Soluong_Exploision;i++)
		{
			if(i!=Shop_Track_MainCode.DuocSuDung_Exploision)
			{
				Destroy(GameObject.Find("WeaponExHand_"+i.ToString()));
			}else 
			{
				_BulletExploition=_preExploision[i-1];
				_BulletExploition_position=GameObject.Find("WeaponExHand_"+i.ToString()).transform.FindChild("Bullet_Starting");
				GamePlay_Player_Control._iconExploision=GameObject.Find("WeaponExHand_"+i.ToString()).GetComponent<SpriteRenderer>().sprite;
				_vitriWeaponGun=i;
			}
			
		}
	}
	
	
	
	
	//Quan li Defense
	void Function_GetInfoWeapon_Defense()
	{
		// The defense prefab path uses the equipped defense index directly, with no minus one, and
		// the prefab is placed at "DefensePoision".
		Instantiate(Resources.Load<GameObject>("7_Prefab/Pre_Defense/Pre_Defense_"+Shop_Track_MainCode.DuocSuDung_Defense),GameObject.Find("DefensePoision").transform.position,Quaternion.identity);
	}
	
	/// <summary>
	/// While the gun is locked, this counts down. At zero, and only with no screen shown, it plays
	/// the reload sound, flashes the icon effect, restarts the timer at the weapon's reload time,
	/// restores the icon dimmed by an empty shot and unlocks firing.
	/// </summary>
	void Function_AllowShotGun()
	{
		if(_allowShotGun==false)
		{
			_timeGun-=Time.deltaTime;
			
			if(_timeGun<=0 && _ShowScreen==false)
			{
				GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundReload);//Phat am thanh Reload
				_iconWeaponEff.SetActive(true);
				_iconWeaponEff.GetComponent<Image>().sprite=GameObject.Find("IconWeapon").GetComponent<Image>().sprite;
				_timeGun=float.Parse(Shop_MainCode.Dic_Weapon_Gun["TimeReload_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]);//Tai lai toc do dan
				// Refreshes the icon text only while the gun soldier is the active one, so the HUD
				// is not overwritten for another soldier.
				if(GamePlay_Player_Control.solderGun==true) 
				{
					GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text=_soDanToiDaTrongBangGun.ToString()+" / "+Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()];
					GameObject.Find("IconWeapon").transform.localScale=new Vector3(1.0f,1.0f,1.0f);
					GameObject.Find("IconWeapon").GetComponent<Image>().color=Color.white;
				}
				
				
				// Switches a leftover loading text spawned by Function_Shot to its "inout"
				// animation state.
				if(GameObject.Find("TextLoading(Clone)"))
				{
					GameObject.Find("TextLoading(Clone)").GetComponent<Animator>().SetBool("inout",true);
				}
				
				_allowShotGun=true;
			}
		}
	}
	
	/// <summary>
	/// Has no screen check. While a screen is shown, Update clears the permission each frame, and
	/// each expiry restarts the timer at the reload time, so after the screen closes the cannon can
	/// wait up to one reload.
	/// </summary>
	void Function_AllowShotCanon()
	{
		if(_allowShotCanon==false)
		{
			_timeCanon-=Time.deltaTime;
			
			if(_timeCanon<=0)
			{
				_allowShotCanon=true;
				_timeCanon=float.Parse(Shop_MainCode.Dic_Weapon_Canon["TimeReload_"+(Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);
			}
		}
	}
	
	/// <summary>
	/// Runs through InvokeRepeating and branches on _SolderName. Each branch reads and writes the
	/// stock as a string in the shop dictionary.
	/// </summary>
	void Function_Shot()
	{
		if(_ShowScreen==false)
		{
			if(_SolderName=="Player_Gun")
			{
				if(int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()])>0)
				{
					
					
					if(_allowShotGun==true)
					{
						Instantiate(_Bullet_Gun,_Bullet_Gun_posion.position,Quaternion.Euler(new Vector3(0.0f,0.0f,_eulerBulletGun))); 
					
						// Slot 1 keeps its stock, so the default gun never runs dry. Its magazine
						// still counts down and reloads.
						if(Shop_Track_MainCode.DuocSuDung_Gun!=1)
						{
							Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun - 1).ToString()]=
							(int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()])-1).ToString();//So dan trong hop -1
						}
					
						_soDanToiDaTrongBangGun=_soDanToiDaTrongBangGun-1;
					
						tran_BulletEmpty_Gun = GameObject.Find("BulletEmpty_Positon_Gun").transform;	
						// Drops a shell casing up to 0.2 sideways and 0.3 vertically from its
						// anchor, rotated -20 to 49 degrees, since the integer Random.Range
						// excludes 50.
						Instantiate(obj_BulletEmpty_Gun, tran_BulletEmpty_Gun.position+new Vector3(Random.Range(-0.2f,0.2f),Random.Range(-0.3f,0.3f),0), 
						            Quaternion.Euler(new Vector3(0,0,Random.Range(-20,50))));
					
						GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text=_soDanToiDaTrongBangGun.ToString()+" / "+Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()];
						// When the magazine is empty, shooting locks and the magazine is refilled
						// to the lesser of the stock and the clip size. The refill takes effect
						// once Function_AllowShotGun re-arms.
						if(_soDanToiDaTrongBangGun==0)
						{
					
							_allowShotGun=false;
							
							GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text="0"+" / "+Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()];
						
							if(int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()])<
							   int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanToiDaTrongBang_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()])) 
							{
								_soDanToiDaTrongBangGun=int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]);
								
						
							}else 
							{
								
								_soDanToiDaTrongBangGun=int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanToiDaTrongBang_" + (Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]);
							}
							
							Instantiate(obj_textLoading,GameObject.Find("Player_Gun").transform.position+new Vector3(1.0f,1.0f,0.0f),Quaternion.identity);
					
						}
					}else 
					{
						if(_ShowScreen==false)
						{
							GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundNoBullet);
							GameObject.Find("IconWeapon").transform.localScale=new Vector3(0.8f,0.8f,0.8f);
							GameObject.Find("IconWeapon").GetComponent<Image>().color=new Color(0.5f,0.5f,0.5f,1.0f);
						}
					}
				
				}else 
				{
					
					// With no stock left, the equipped gun is discarded: its Use flag becomes
					// "no", slot 1 is marked in use and saved, and the scene switches to _sungLuc
					// with a magazine of 7. The repeat keeps the old weapon's interval until it is
					// cancelled.
					Destroy(_sungHientai);
					
					Shop_MainCode.Dic_Weapon_Gun["Use_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]="no";
					Shop_Track_MainCode.DuocSuDung_Gun = 1;
					Shop_MainCode.Dic_Weapon_Gun["Use_0"]="yes";
					Shop_MainCode.Function_LoadDataXml_GunSystem("save");
					
					
					
					_Bullet_Gun=_preBulletGun[0];
					
					try 
					{
						Destroy(GameObject.Find("TextLoading(Clone)"));
					}catch 
					{
						
					}
					
					_sungLuc.SetActive(true);
					Shop_Track_MainCode.DuocSuDung_Gun = 1;
					_Bullet_Gun_posion=_sungLuc.transform.FindChild("Bullet_Starting");
					GamePlay_Player_Control._iconGun=_sungLuc.GetComponent<SpriteRenderer>().sprite;
					GameObject.Find("IconWeapon").GetComponent<Image>().sprite=GamePlay_Player_Control._iconGun;
					_soDanToiDaTrongBangGun=7;
					
				}
			}
			
			
	/////////////////////////////////////////CANON
			if(_SolderName=="Player_Canon")
			{
				if(int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()])>0)
				{
					
					if(_allowShotCanon==true)
					{
						
						if(_Bullet_Canon.name=="BulletCanon_3")
						{
							Instantiate(_Bullet_Canon,_Bullet_Canon_position.position,Quaternion.Euler(new Vector3(0.0f,0.0f,_eulerBulletCanon))); 
						}else 
						{
							Instantiate(_Bullet_Canon,_Bullet_Canon_position.position,Quaternion.Euler(new Vector3(0.0f,0.0f,_eulerBulletCanon))); 
						}
						
						// Unlike the gun, the cannon takes stock on every shot, with no exempt
						// slot.
						Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]=
						(int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()])-1).ToString();
						_soDanToiDaTrongBangCanon=_soDanToiDaTrongBangCanon-1;

						
						// Refills to the lesser of stock and clip size. For example, a stock of 3
						// and a clip of 5 give a magazine of 3.
						if(_soDanToiDaTrongBangCanon==0)
						{
					
							_allowShotCanon=false;
						
							if(int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()])<
							   int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanToiDaTrongBang_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()])) 
							{
								_soDanToiDaTrongBangCanon=int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);
								
						
							}else 
							{
								
								_soDanToiDaTrongBangCanon=int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanToiDaTrongBang_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);
							}
					
						}
					}
					
					// Runs even when the shot is locked, so the icon always shows the stock alone.
					GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text=Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()];
				
				}else 
				{
					// Replaces any earlier "TextSorry(Clone)" with one new no-bullet text, so
					// repeated shots do not stack copies.
					try 
					{
						Destroy(GameObject.Find("TextSorry(Clone)"));
						Instantiate(obj_textNoBullet,GameObject.Find("Player_Canon").transform.position+new Vector3(1,1,0),Quaternion.identity);
					}catch 
					{
						
					}
					
					if(_ShowScreen==false)
					{
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundNoBullet);
						GameObject.Find("IconWeapon").transform.localScale=new Vector3(0.8f,0.8f,0.8f);
						GameObject.Find("IconWeapon").GetComponent<Image>().color=new Color(0.5f,0.5f,0.5f,1.0f);
						// Darkens the body, arm and hand to 0.3 grey to show the cannon is empty.
						GameObject.Find("Player_Canon").GetComponent<SpriteRenderer>().color=new Color(0.3f,0.3f,0.3f,1.0f);
						GameObject.Find("Player_Canon").transform.FindChild("ArmCanon").GetComponent<SpriteRenderer>().color=new Color(0.3f,0.3f,0.3f,1.0f);
						
						GameObject.Find("Player_Canon").transform.FindChild("ArmCanon").transform.FindChild("Hand").GetComponent<SpriteRenderer>().color=new Color(0.3f,0.3f,0.3f,1.0f);
					}
				}
			}
			
			
			///////////////////////////////   ---    EXPLOISION  ---
			
			if(_SolderName=="Player_Exploision")
			{
				if(int.Parse(Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Exploision-1).ToString()])>0)
				{
					// The explosive spawns at the first node of the "PathExploision" iTweenPath
					// rather than at a muzzle, and it uses no magazine or reload lock.
					Instantiate(_BulletExploition,GameObject.Find("PathExploision").GetComponent<iTweenPath>().nodes[0],Quaternion.identity);
					Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Exploision-1).ToString()]=
							(int.Parse(Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Exploision-1).ToString()])-1).ToString();
					
					GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text=Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Exploision-1).ToString()];
					
				}else 
				{
					try 
					{
						Destroy(GameObject.Find("TextSorry(Clone)"));
						Instantiate(obj_textNoBullet,GameObject.Find("Player_Exploision").transform.position+new Vector3(1,1,0),Quaternion.identity);
					}catch 
					{
						
					}
					
					if(_ShowScreen==false)
					{
						GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundNoBullet);
						GameObject.Find("IconWeapon").transform.localScale=new Vector3(0.8f,0.8f,0.8f);
						GameObject.Find("IconWeapon").GetComponent<Image>().color=new Color(0.5f,0.5f,0.5f,1.0f);
						
						GameObject.Find("Player_Exploision").GetComponent<SpriteRenderer>().color=new Color(0.3f,0.3f,0.3f,1.0f);
						GameObject.Find("Player_Exploision").transform.FindChild("Arm").GetComponent<SpriteRenderer>().color=new Color(0.3f,0.3f,0.3f,1.0f);
						
						GameObject.Find("Player_Exploision").transform.FindChild("Arm").transform.FindChild("Hand").GetComponent<SpriteRenderer>().color=new Color(0.3f,0.3f,0.3f,1.0f);
						
					}
				}	
			}
			
		}else 
		{
			// Stops every pending invoke; firing resumes only when Function_Input sees the button
			// held after the screen closes.
			CancelInvoke();//Neu hien man hinh Game dung lai
		}
		
	}
	
	/// <summary>
	/// The XML root holds one child per level. A level's first child lists zombie kinds with name
	/// and num attributes, plus heart on the first kind. Its second child holds three texts that
	/// turn the gun, cannon and explosive soldiers on or off, in that order.
	/// </summary>
	void Function_LoadLevel()//Tai Level
	{
		
		List_NameZombie.Clear();
		List_BloodZombie.Clear();
		List_NumZombie.Clear();
		
		_totalZombie=0;
		
		_levelId=(int)Selec_Level._levelGameplay;//Check xem dang o level nao
		
		switch(Select_Map_MainCode._nameWorld)
		{
		case "World1":
			_xmlLevelLoad=_Map1;//Load xml Map1
			break;
		case "World2":
			_xmlLevelLoad=_Map2;//Load xml Map2
			break;
		case "World3":
			_xmlLevelLoad=_Map3;
			break;
		case "World4":
			_xmlLevelLoad=_Map4;
			break;
		case "World5":
			_xmlLevelLoad=_Map5;
			break;
		case "World6":
			_xmlLevelLoad=_Map6;
			break;
		}
		
		XmlDocument xmlDoc = new XmlDocument(); // xmlDoc is the new xml document.
    	xmlDoc.LoadXml(_xmlLevelLoad.text);
		XmlElement elmRoot = xmlDoc.DocumentElement;//Doc Xml
		
		// ChildNodes is zero-based while _levelId is one-based, so level 1 reads the first
		// element.
		XmlNode Xml_OneLevel=	elmRoot.ChildNodes[_levelId-1];//Doc xml level hien tai
		XmlNode Xml_ZombieLevel=Xml_OneLevel.FirstChild;//Doc loai zombie trong xml cua level hien tai
		
		_totalKindOfZombie=Xml_ZombieLevel.ChildNodes.Count-1;//Doc tat ca cac loai Zombie
		
		for(int i=0;i<=_totalKindOfZombie;i++)
		{
			List_NameZombie.Add(Xml_ZombieLevel.ChildNodes[i].Attributes["name"].Value);//Lay ten loai Zombie
			if(i==0)
			{
				List_BloodZombie.Add(int.Parse(Xml_ZombieLevel.ChildNodes[0].Attributes["heart"].Value));//Full Blood
			}else 
			{
				// Only the first kind's heart is read. A heart of 10 gives 10, 15, 30, 45 for
				// kinds 0 to 3, truncated to int.
				List_BloodZombie.Add((int)(int.Parse(Xml_ZombieLevel.ChildNodes[0].Attributes["heart"].Value)*i*1.5f));//Kind of  Blood
			}
			
			List_NumZombie.Add(int.Parse(Xml_ZombieLevel.ChildNodes[i].Attributes["num"].Value));//Lay so loai Zombie
		}
		
		for(int i=0;i<=List_NumZombie.Count-1;i++)
		{
			_totalZombie=_totalZombie+List_NumZombie[i];//Total all kind zombie
		}
		
		// The progress slider's maximum is the level total; Function_Zombie adds one per counted
		// spawn.
		GameObject.Find("Slider_CountZombie").GetComponent<Slider>().maxValue=_totalZombie;
		
		XmlNode Xml_XmlManage=Xml_OneLevel.ChildNodes[1];//Quan li 3 loai sung co dc su dung hay khong
		// "no" deactivates that soldier for this level, and later GameObject.Find calls for it
		// return nothing.
		if(Xml_XmlManage.ChildNodes[0].InnerText=="no")
		{
			GameObject.Find("Player_Gun").SetActive(false);
		}
		if(Xml_XmlManage.ChildNodes[1].InnerText=="no")
		{
			GameObject.Find("Player_Canon").SetActive(false);
		}
		if(Xml_XmlManage.ChildNodes[2].InnerText=="no")
		{
			GameObject.Find("Player_Exploision").SetActive(false);
		}
		
		
		switch(Select_Map_MainCode._nameWorld)
		{
		case "World1":
			// The background prefab name combines the world number and the level number, and the
			// prefab is placed at the origin.
			Instantiate(Resources.Load<GameObject>("5_PrefabLeves/BackGround1_"+Selec_Level._levelGameplay.ToString()),Vector2.zero,Quaternion.identity);
			break;
		case "World2":
			Instantiate(Resources.Load<GameObject>("5_PrefabLeves/BackGround2_"+Selec_Level._levelGameplay.ToString()),Vector2.zero,Quaternion.identity);
			break;
		case "World3":
			Instantiate(Resources.Load<GameObject>("5_PrefabLeves/BackGround3_"+Selec_Level._levelGameplay.ToString()),Vector2.zero,Quaternion.identity);
			break;
		case "World4":
			Instantiate(Resources.Load<GameObject>("5_PrefabLeves/BackGround4_"+Selec_Level._levelGameplay.ToString()),Vector2.zero,Quaternion.identity);
			break;
		case "World5":
			Instantiate(Resources.Load<GameObject>("5_PrefabLeves/BackGround5_"+Selec_Level._levelGameplay.ToString()),Vector2.zero,Quaternion.identity);
			break;
		case "World6":
			Instantiate(Resources.Load<GameObject>("5_PrefabLeves/BackGround6_"+Selec_Level._levelGameplay.ToString()),Vector2.zero,Quaternion.identity);
			break;
		}
		
	}	
	
	void Function_Zombie()
	{
		
		
		
		// Picks any kind uniformly, even exhausted ones. An exhausted pick spawns nothing and
		// leaves the gate open, so the next frame tries again. With counts [0,3], about half the
		// frames do nothing.
		int _randomZombie=Random.Range(0,_totalKindOfZombie+1);
			
			
				if(_numZombieWasBorn<_totalZombie && _alloBornZombe==true &&List_NumZombie[_randomZombie]!=0)//neu zombie dc roi ra khoi list < so zombie bi ra
				{
					string _nameZombieRandom=List_NameZombie[_randomZombie];
					List_NumZombie[_randomZombie]=List_NumZombie[_randomZombie]-1;
					// Spawns at x 11, with y between -4.33 and 1.9 and z equal to y, so lower
					// zombies also get a smaller z.
					float _ver=Random.Range(1.9f,-4.33f);
					// On level 21 the last counted slot is used up without a zombie, but the count
					// and slider still advance. With a total of 10, nine zombies appear.
					if(Selec_Level._levelGameplay!=21)
					{
						_zombie=Instantiate(Resources.Load<GameObject>("7_Prefab/Zombie/"+_nameZombieRandom), new Vector3 (11.0f, _ver, _ver),Quaternion.identity);
						_zombie.GetComponent<Zombie_mainCode>()._blood=List_BloodZombie[_randomZombie];
					}else 
					{
						if(_numZombieWasBorn<_totalZombie-1)
						{
							_zombie=Instantiate(Resources.Load<GameObject>("7_Prefab/Zombie/"+_nameZombieRandom), new Vector3 (11.0f, _ver, _ver),Quaternion.identity);
							_zombie.GetComponent<Zombie_mainCode>()._blood=List_BloodZombie[_randomZombie];
						}
						
					}
					
					_numZombieWasBorn=_numZombieWasBorn+1;
					GameObject.Find("Slider_CountZombie").GetComponent<Slider>().value=GameObject.Find("Slider_CountZombie").GetComponent<Slider>().value+1;
					
					// Closes the gate; Function_BoolControlBornZombie reopens it after a random
					// gap.
					_alloBornZombe=false;
				}
			
		
	}
	
	/// <summary>
	/// Acts only on level 21 and places that world's boss prefab at x 20. It leaves the boss's
	/// _blood unset.
	/// </summary>
	public void Function_DelayBoss()
	{
		if(Selec_Level._levelGameplay==21)
		{
			switch(Select_Map_MainCode._nameWorld)
			{
			case "World1":
				float _ver1=Random.Range(1.9f,-4.33f);
				_zombie=Instantiate(Resources.Load<GameObject>("7_Prefab/Zombie/Zombie_Boss_1"), new Vector3 (20.0f, _ver1, _ver1),Quaternion.identity);
				break;
			case "World2":
				float _ver2=Random.Range(1.9f,-4.33f);
				_zombie=Instantiate(Resources.Load<GameObject>("7_Prefab/Zombie/Zombie_Boss_2"), new Vector3 (20.0f, _ver2, _ver2),Quaternion.identity);
				break;
			case "World3":
				float _ver3=Random.Range(1.9f,-4.33f);
				_zombie=Instantiate(Resources.Load<GameObject>("7_Prefab/Zombie/Zombie_Boss_3"), new Vector3 (20.0f, _ver3, _ver3),Quaternion.identity);
				break;
			case "World4":
				float _ver4=Random.Range(1.9f,-4.33f);
				_zombie=Instantiate(Resources.Load<GameObject>("7_Prefab/Zombie/Zombie_Boss_4"), new Vector3 (20.0f, _ver4, _ver4),Quaternion.identity);
				break;
			case "World5":
				float _ver5=Random.Range(1.9f,-4.33f);
				_zombie=Instantiate(Resources.Load<GameObject>("7_Prefab/Zombie/Zombie_Boss_5"), new Vector3 (20.0f, _ver5, _ver5),Quaternion.identity);
				break;
			case "World6":
				float _ver6=Random.Range(1.9f,-4.33f);
				_zombie=Instantiate(Resources.Load<GameObject>("7_Prefab/Zombie/Zombie_Boss_6"), new Vector3 (20.0f, _ver6, _ver6),Quaternion.identity);
				break;
			}
		}
	}
	
	/// <summary>
	/// Reopens the gate, then draws the gap after the next spawn. Random.Range(1,8) yields 1 to 7.
	/// With a base of 0.5, cases 1 and 7 give 0.1 to 0.5 s, case 2 gives 0.5 to 2.5, case 3 gives
	/// 0.5 to 4.5, case 4 gives 0.5 to 5.5, case 5 gives 0.05 to 0.5 and case 6 gives 0 to 0.5.
	/// </summary>
	void Function_BoolControlBornZombie()
	{
		if(_alloBornZombe==false)
		{
			_timeControlZombie-=Time.deltaTime;
			
			if(_timeControlZombie<=0)
			{
				_alloBornZombe=true;
				
				switch(Random.Range(1,8))
				{
					case 1:
					_timeControlZombie=Random.Range(_setTimeControlZombie*0.2f,_setTimeControlZombie);
					break;
					case 2:
					_timeControlZombie=Random.Range(_setTimeControlZombie,_setTimeControlZombie+2);
					break;
					case 3:
					_timeControlZombie=Random.Range(_setTimeControlZombie,_setTimeControlZombie+4);
					break;
					case 4:
					_timeControlZombie=Random.Range(_setTimeControlZombie,_setTimeControlZombie+5);
					break;
					case 5:
					_timeControlZombie=Random.Range(_setTimeControlZombie*0.1f,_setTimeControlZombie);
					break;
					case 6:
					_timeControlZombie=Random.Range(_setTimeControlZombie*0.0f,_setTimeControlZombie);
					break;
					case 7:
					_timeControlZombie=Random.Range(_setTimeControlZombie*0.2f,_setTimeControlZombie);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// World1 level 1 always shows the shooting hint. Otherwise the cannon-choice hint shows once,
	/// if the cannon soldier exists and the "chooseTom" pref is not yet "had". Either hint pauses
	/// time, and with neither the hint root is destroyed.
	/// </summary>
	IEnumerator Function_ShowHindShot(float _time)
	{
		yield return new WaitForSeconds(_time);
		
		if(Select_Map_MainCode._nameWorld=="World1" && Selec_Level._levelGameplay==1)
		{
			ojb_Hind.SetActive(true);
			ojb_HindShot.SetActive(true);
			Time.timeScale=0.0f;
		}else 
		{
			if(GameObject.Find("Player_Canon") && PlayerPrefs.GetString("chooseTom")!="had")
			{
				ojb_Hind.SetActive(true);
				ojb_HindChoose.SetActive(true);
				
				PlayerPrefs.SetString("chooseTom","had");
				
				
				Time.timeScale=0.0f;
				
			}else 
			{
				Destroy(ojb_Hind);
			}
		}
		
	}
	
	/// <summary>
	/// Closes a hint by destroying the given object and resuming normal time.
	/// </summary>
	public void Function_HideScreenShowHind(GameObject _other)
	{
		
		
		Destroy(_other);
		Time.timeScale=1.0f;
	}
	
	/// <summary>
	/// Greys and disables the gift button, spawns the gift effect and starts the cooldown. _timeSet
	/// already holds a full cooldown here, since it is reset whenever the gift becomes available.
	/// </summary>
	public void Function_TouchGift()
	{
		GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundMagicFly);
		
		GameObject.Find("Button_Gift").transform.localScale=new Vector3(0.6f,0.6f,0.6f);
		GameObject.Find("Button_Gift").GetComponent<Button>().enabled=false;
		GameObject.Find("Button_Gift").GetComponent<Image>().sprite= _giftOff;
			GameObject.Find("Button_Gift").GetComponent<Image>().color=new Color(1.0f,1.0f,1.0f,0.5f);
		GameObject.Find("Button_Gift").transform.FindChild("Image_Arrow").gameObject.SetActive(false);
		
		
		Instantiate(Resources.Load<GameObject>("7_Prefab/Pre_Effect/Eff_Gift"),GameObject.Find("GiftPoision").transform.position,Quaternion.identity);
		
		_haveGift=false;
	}
	
	/// <summary>
	/// Shows whole seconds, truncated: 12.7 shows "12". Counting uses scaled time, so the cooldown
	/// freezes while a hint has the game paused.
	/// </summary>
	void Function_CountTimeForGift()
	{
		if(_haveGift==false)
		{
			_timeSet-=Time.deltaTime;
		
			GameObject.Find("Button_Gift").transform.FindChild("Text_time").GetComponent<Text>().text=((int)_timeSet).ToString();
		
			if(_timeSet<=0)
			{
				
				GameObject.Find("Button_Gift").transform.localScale=new Vector3(0.8f,0.8f,0.8f);
				_arrowGift.SetActive(true);
				GameObject.Find("Button_Gift").GetComponent<Button>().enabled=true;
				GameObject.Find("Button_Gift").GetComponent<Image>().sprite=_giftOn;
				GameObject.Find("Button_Gift").GetComponent<Image>().color=Color.white;
			
				// Restarts the next cooldown at full length so a later press counts down from
				// _time.
				_timeSet=_time;
				_haveGift=true;
			}
		}else 
		{
			GameObject.Find("Button_Gift").transform.FindChild("Text_time").GetComponent<Text>().text=string.Empty;
		}
			
	}
	
	/// <summary>
	/// Moves the text to one of three named anchors. Any other name leaves it at its previous
	/// position while its content still changes.
	/// </summary>
	public void Function_ShowGiftText(string _content,string _namePosition)
	{
			_giftText.SetActive(true);
			
			
			if(_namePosition=="blood")
			{
				_giftText.transform.position=GameObject.Find("BloodPoision").transform.position;
			}else 
			if(_namePosition=="ammo")
			{
				_giftText.transform.position=GameObject.Find("AmmoPoision").transform.position;
			}else 
			if(_namePosition=="coin")
			{
				_giftText.transform.position=GameObject.Find("CoinPoision").transform.position;
			}
			
			_giftText.GetComponentInChildren<Text>().text=_content;
	}
}
