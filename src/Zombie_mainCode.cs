/*
 * Runs one zombie's health and combat in a Unity 2D scene. Start scales health from the
 * Zombie_move flags, derives attack damage from max health and hides the health icons. Update
 * fades those icons, drains health from the _hesoFire and _hesoKhoiDoc stacks, applies freezing,
 * repeats melee attacks and fires bullets. OnTriggerEnter2D identifies what touched the zombie by
 * its GameObject name and either subtracts damage read from the Shop_MainCode dictionaries or sets
 * the stack and freeze state that Update then uses. On death the zombie spawns an effect and a
 * coin, and OnDestroy updates the kill counters on the Defense and Code objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class Zombie_mainCode : MonoBehaviour {
	public float _blood;
	public float _maxBlood;
	/// <summary>
	/// Percent of max health dealt to the defence per melee attack; Start turns it into _satThuong.
	/// </summary>
	public float _persentSatThuongVoiBlood = 10;
	/// <summary>
	/// Multiplier on _satThuong for the single hit a super zombie deals when it reaches the
	/// defence.
	/// </summary>
	public float _hesoSatThuongSuper = 5;

	public GameObject _PreZombieDie;
	public GameObject _PreZombieBlood;
	/// <summary>
	/// Loaded in Start and used in place of _PreZombieBlood when this object is named VatCan_1
	/// through VatCan_10.
	/// </summary>
	GameObject _preVatCanBlood;

	public int _valueOfZombie = 10;
	Transform _heart;
	Transform _heartBar;
	/// <summary>
	/// Set on reaching Defense. It drives the repeating attack timer and the counter release in
	/// OnDestroy.
	/// </summary>
	bool _touchDefence;
	float _satThuong;

	public GameObject _preZombiePhatNo;
	public GameObject _preExloisionMine;
	public AudioClip _exploiSoundMine;

	public GameObject _preFire;
	public GameObject _preKhoiDoc;
	public bool _touchFire;

	/// <summary>
	/// Fire stack, capped at 3 in OnTriggerEnter2D. Update burns _hesoFire * _satThuongDoLua health
	/// per second.
	/// </summary>
	public float _hesoFire;
	public float _hesoKhoiDoc;
	public bool _iceTouch;

	public GameObject _preCoin;
	/// <summary>
	/// Damage base shared by both stacks. It is overwritten by whichever weapon last applied a
	/// stack.
	/// </summary>
	float _satThuongDoLua;

	/// <summary>
	/// Gates Function_ShotBullet. Function_ReturnShot reopens it after _timeShot seconds.
	/// </summary>
	bool _allowShot = true;
	public float _timeShot = 2f;
	float _setTimeShot;
	public bool _shotZombie;
	public float _xacSuatBan = 50;
	public GameObject _buttletZombie;

	public float _timeIce = 10;
	/// <summary>
	/// Seconds between repeated melee attacks while touching the defence.
	/// </summary>
	float _timToReturnKill = 0.7f;

	/// <summary>
	/// Index into Audio_MainCode._soundAttack.
	/// </summary>
	public int numOfSoundAttack;

	/// <summary>
	/// One-shot flag. Function_SkillPlayer consumes it on the next Update.
	/// </summary>
	bool _killPlayer;

	// Use this for initialization
	void Start () {
		_preVatCanBlood=Resources.Load<GameObject>("7_Prefab/Pre_Explosion/Zombie_Blood_VatCan");

		// Super zombies get four times the inspector health, applied before the 200 adjustment
		// below.
		if (GetComponent<Zombie_move>()._super) {
			_blood = _blood * 4;
		}

		if (GetComponent<Zombie_move>()._vatCan) {
			int randomTypeCan=Random.Range(1,8);

			// The integer math gives 1000 to 7000 in steps of 1000, since Random.Range with ints
			// excludes 8.
			_blood=10000*randomTypeCan/10;
		}

		// The zombie needs a child named Heart with a grandchild named HeartBar, or these lookups
		// fail.
		_heart = transform.FindChild("Heart").GetComponent<Transform>();
		_heartBar = transform.FindChild("Heart").FindChild("HeartBar").GetComponent<Transform>();

		// Both icons start fully transparent. Any damage sets them to opaque white and Update
		// fades them out.
		_heart.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
		_heartBar.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);

		// Example: 1000 becomes 800, a super zombie with 1000 becomes 3800, and 100 becomes 100
		// because Abs flips the negative result.
		_blood = Mathf.Abs(_blood-200);
		_maxBlood = _blood;

		// Example: _maxBlood 800 at 10 percent gives 80 per attack.
		_satThuong = _maxBlood / 100 * _persentSatThuongVoiBlood;
		_setTimeShot = _timeShot;

		if (_allowShot) {
			// Bullet damage uses the percent plus 10, so 800 gives 160. It is written onto the
			// referenced bullet object, so clones made in Function_ShotBullet carry it.
			_buttletZombie.GetComponent<ZombieBullet_MainCode>()._satThuongBulletZombie = _maxBlood / 100 * (_persentSatThuongVoiBlood + 10);
		}
	}

	void Update () {
		// Alpha drops 0.5 per second, so an opaque icon fades out in about 2 seconds.
		if (_heart.GetComponent<SpriteRenderer>().color != new Color(1,1,1,0)) {
			_heart.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, _heart.GetComponent<SpriteRenderer>().color.a - Time.deltaTime * 0.5f);
		}

		if (_heartBar.GetComponent<SpriteRenderer>().color != new Color(1,1,1,0)) {
			_heartBar.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, _heartBar.GetComponent<SpriteRenderer>().color.a - Time.deltaTime * 0.5f);
		}

		// The bar's width is the remaining health fraction: 400 of 800 gives an x scale of 0.5.
		_heartBar.transform.localScale = new Vector3(_blood / _maxBlood, 1, 1);

		if (_touchFire) {
			// Example: _hesoFire 2 with _satThuongDoLua 30 removes 60 health per second.
			_blood = _blood - _hesoFire * _satThuongDoLua * Time.deltaTime;

			_heart.GetComponent<SpriteRenderer>().color=Color.white;
			_heartBar.GetComponent<SpriteRenderer>().color=Color.white;

			// Death path: the effect is turned 180 degrees about Y, and a coin worth
			// _valueOfZombie appears 1 unit above. The return skips the rest of this frame.
			if(_blood<=0){
				Instantiate (_PreZombieDie, transform.position, Quaternion.Euler (new Vector3 (0, 180, 0)));

				// After this line the field holds the spawned coin rather than the original
				// reference.
				_preCoin=Instantiate (_preCoin, transform.position + new Vector3 (0, 1, 0), Quaternion.identity);
				_preCoin.GetComponent<Coin_MainCode>()._Coin=_valueOfZombie;
				Destroy (gameObject);
				return;
			}

			// Burning stops only once the stack is back to zero.
			if(_hesoFire==0){
				_touchFire=false;
			} 
		}

		// Box kho doc
		if (_hesoKhoiDoc > 0 && !gameObject.GetComponent <Zombie_move> ()._CachDiChuyen2) {
			// Uses the same formula with the other stack and is skipped while _CachDiChuyen2 is
			// set. With no return here, the rest of Update still runs this frame, because Destroy
			// takes effect at the end of the frame.
			_blood = _blood - _hesoKhoiDoc * _satThuongDoLua * Time.deltaTime;

			_heart.GetComponent<SpriteRenderer>().color=Color.white;
			_heartBar.GetComponent<SpriteRenderer>().color=Color.white;

			if(_blood<=0){
				Instantiate (_PreZombieDie, transform.position, Quaternion.Euler (new Vector3 (0, 180, 0)));

				_preCoin=Instantiate (_preCoin, transform.position + new Vector3 (0, 1, 0), Quaternion.identity);
				_preCoin.GetComponent<Coin_MainCode>()._Coin=_valueOfZombie;
				Destroy (gameObject);
			}
		}

		// Objects with _vatCan set are never frozen. Otherwise speed and animation stay off every
		// frame until the countdown ends.
		if (_iceTouch && !GetComponent <Zombie_move> ()._vatCan) {
			gameObject.GetComponent <Zombie_move>()._speed = 0;
			transform.FindChild ("Zom").GetComponent<Animator>().enabled = false;

			Function_TimeForIce ();
		}

		// The attack runs before the timer, so a _killPlayer set by Function_TimeSkill is used on
		// the next frame.
		Function_SkillPlayer ();
		Function_TimeSkill ();

		if (_shotZombie) {
			// Shooting starts only once the zombie is left of x 5.5.
			if (transform.position.x < 5.5f) {
				Function_ShotBullet ();
				Function_ReturnShot ();
			}
		}
	}

	/// <summary>
	/// Counts down from _timeIce. When it runs out, speed comes back from _setSpeedFor, unless the
	/// zombie is at the defence where it must stay stopped to attack. The countdown then resets to
	/// 10, whatever duration thunder set.
	/// </summary>
	void Function_TimeForIce(){
		_timeIce-=Time.deltaTime;

		if (_timeIce <= 0) {
			if (!_touchDefence) {
				gameObject.GetComponent <Zombie_move>()._speed =gameObject.GetComponent <Zombie_move>()._setSpeedFor;
			}
			transform.FindChild ("Zom").GetComponent<Animator>().enabled = true;

			_iceTouch=false;
			_timeIce=10;
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		// Matches on exact names; objects made by Instantiate carry the "(Clone)" suffix.
		if(other.gameObject.name=="Defense"){
			_touchDefence=true;
			// Static count shared by all zombies; OnDestroy decrements it.
			Defense_MainCode._zombieTouchDefense++;

			// A super zombie explodes once for _hesoSatThuongSuper * _satThuong (5 * 80 = 400) and
			// removes itself without dropping a coin.
			if(GetComponent<Zombie_move>()._super){
				Shake_Camera._shakeCameraLevel3=true;
				Instantiate(_preZombiePhatNo,transform.position,Quaternion.identity);

				GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrong-=_hesoSatThuongSuper*_satThuong;
				GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._exploisionCanon1);
				Destroy(gameObject);

			}else{
				// A normal zombie stops and starts its attack animation. The first hit lands on
				// the next Update, then Function_TimeSkill repeats it every 0.7 seconds.
				_killPlayer=true;
				gameObject.GetComponent<Zombie_move>()._speed=0;
				transform.Find("Zom").GetComponent<Animator>().SetBool("attack",true);

			}
		}else if(other.gameObject.name=="BulletGun_1(Clone)" ||other.gameObject.name=="BulletGun_2(Clone)" || 
		    other.gameObject.name=="BulletGun_3(Clone)"    ||other.gameObject.name=="BulletGun_4(Clone)" ||
		    other.gameObject.name=="BulletGun_5(Clone)" ||other.gameObject.name=="BulletGun_6(Clone)" ||
		    other.gameObject.name=="BulletGun_7(Clone)" ||other.gameObject.name=="BulletGun_8(Clone)")
			{
				Destroy(other.gameObject);

				// Damage is the shop string under SatThuong_ plus the equipped gun index minus
				// one, so DuocSuDung_Gun 3 reads SatThuong_2. int.Parse throws if the text is not
				// an integer.
				_blood=_blood-int.Parse(Shop_MainCode.Dic_Weapon_Gun["SatThuong_"+(Shop_Track_MainCode.DuocSuDung_Gun-1).ToString()]);

				_heart.GetComponent<SpriteRenderer>().color=Color.white;
				_heartBar.GetComponent<SpriteRenderer>().color=Color.white;

				// Tao Hieu Ung
				if(gameObject.name=="VatCan_1" || gameObject.name=="VatCan_2" || gameObject.name=="VatCan_3" || gameObject.name=="VatCan_4" || gameObject.name=="VatCan_5" 
					|| gameObject.name=="VatCan_6" || gameObject.name=="VatCan_7" || gameObject.name=="VatCan_8" || gameObject.name=="VatCan_9" || gameObject.name=="VatCan_10"){

					// Int Random.Range excludes its upper bound, so the sound indexes are 0 to 3
					// here and 0 to 5 below.
					Instantiate(_preVatCanBlood, other.transform.position, Quaternion.Euler(other.transform.eulerAngles));
					GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundShield[Random.Range(0,4)]);
				}else{
					Instantiate(_PreZombieBlood, other.transform.position, Quaternion.Euler(other.transform.eulerAngles));
					GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundHit[Random.Range(0,6)]);
				}

				if(_blood<=0){
					Instantiate (_PreZombieDie, transform.position, Quaternion.Euler (new Vector3 (0, 180, 0)));

					_preCoin=Instantiate (_preCoin, transform.position + new Vector3 (0, 1, 0), Quaternion.identity);
					_preCoin.GetComponent<Coin_MainCode>()._Coin=_valueOfZombie;
					Destroy (gameObject);
				}
		}else if (other.gameObject.name=="BulletCanon_laser(Clone)"||other.gameObject.name=="BulletCanon_set(Clone)"||
				  other.gameObject.name=="BulletCanon_tia_1(Clone)"){

				// Cannon projectiles are not destroyed on hit, unlike gun bullets.
				_blood=_blood-int.Parse(Shop_MainCode.Dic_Weapon_Canon["SatThuong_"+(Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);

				_heart.GetComponent<SpriteRenderer>().color=Color.white;
				_heartBar.GetComponent<SpriteRenderer>().color=Color.white;
	
				Instantiate(_PreZombieBlood, other.transform.position, Quaternion.Euler(other.transform.eulerAngles));

				if(_blood<=0){
					Instantiate (_PreZombieDie, transform.position, Quaternion.Euler (new Vector3 (0, 180, 0)));

					_preCoin=Instantiate (_preCoin, transform.position + new Vector3 (0, 1, 0), Quaternion.identity);
					_preCoin.GetComponent<Coin_MainCode>()._Coin=_valueOfZombie;
					Destroy (gameObject);
				}

		}else if (other.gameObject.name=="Explosion_Canon_1(Clone)" || other.gameObject.name=="Explosion_Canon_2(Clone)" ||
				  other.gameObject.name=="Explosion_Canon_4(Clone)"|| other.gameObject.name=="Explosion_Canon_5(Clone)" ||
				  other.gameObject.name=="Explosion_Canon_6(Clone)"){

				// Explosions use the cannon damage key but spawn no blood effect.
				_blood=_blood-int.Parse(Shop_MainCode.Dic_Weapon_Canon["SatThuong_"+(Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);

				_heart.GetComponent<SpriteRenderer>().color=Color.white;
				_heartBar.GetComponent<SpriteRenderer>().color=Color.white;

				if(_blood<=0){
					Instantiate (_PreZombieDie, transform.position, Quaternion.Euler (new Vector3 (0, 180, 0)));

					_preCoin=Instantiate (_preCoin, transform.position + new Vector3 (0, 1, 0), Quaternion.identity);
					_preCoin.GetComponent<Coin_MainCode>()._Coin=_valueOfZombie;
					Destroy (gameObject);
				}

		}else if(other.gameObject.name=="Explosion_BomHN(Clone)" || other.gameObject.name=="Explosion_Mine(Clone)"){

				// Grenade and mine explosions read the Dic_Weapon_Exploision table.
				_blood=_blood-int.Parse(Shop_MainCode.Dic_Weapon_Exploision["SatThuong_"+(Shop_Track_MainCode.DuocSuDung_Exploision-1).ToString()]);

				_heart.GetComponent<SpriteRenderer>().color=Color.white;
				_heartBar.GetComponent<SpriteRenderer>().color=Color.white;
	
				if(_blood<=0){
					Instantiate (_PreZombieDie, transform.position, Quaternion.Euler (new Vector3 (0, 180, 0)));

					// Coin
					_preCoin=Instantiate (_preCoin, transform.position + new Vector3 (0, 1, 0), Quaternion.identity);
					_preCoin.GetComponent<Coin_MainCode>()._Coin=_valueOfZombie;

					Destroy (gameObject);
				}
	
		}else if(other.gameObject.name == "Mine(Clone)"){
				// A mine reacts only within 1.2 units. It spawns its explosion and smoke and
				// removes itself, dealing no damage here.
				if(Vector2.Distance (transform.position,other.transform.position)<1.2f){
					Shake_Camera._shakeCameraLevel3=true;

					Instantiate(_preExloisionMine,other.transform.position,Quaternion.identity);
					Instantiate(Resources.Load<GameObject>("CFX4 Prefabs (Mobile)/Misc/CFXM4 Smoke Trail A (Black)"),transform.position+new Vector3(0,0,-0.1f),Quaternion.Euler(new Vector3(-90,0,0)));
					Destroy (other.gameObject);
				}
		}else if(other.gameObject.name =="Skill_FireGroup(Clone)"|| other.gameObject.name=="BulletCanon_lua(Clone)"){
				// Check Vu~ Khi
				if(other.gameObject.name=="Skill_FireGroup(Clone)"){
					// The fire skill takes its damage from the explosion table, and the fire
					// cannon from the cannon table.
					_satThuongDoLua=float.Parse(Shop_MainCode.Dic_Weapon_Exploision["SatThuong_"+(Shop_Track_MainCode.DuocSuDung_Exploision-1).ToString()]);
				}else{
					_satThuongDoLua=float.Parse(Shop_MainCode.Dic_Weapon_Canon["SatThuong_"+(Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);
				}

				// Stacks apply only within 2 units, growing by 1 per contact up to 3.
				if(Vector2.Distance(transform.position,other.transform.position)<2 && !gameObject.GetComponent <Zombie_move> ()._CachDiChuyen2 ){
					if(_hesoFire<3){
						_hesoFire=_hesoFire+1;
					}

					// Check Fire
					if(!transform.FindChild("Skill_Fire(Clone)") && !GetComponent <Zombie_move> ()._vatCan){
						_touchFire=true;
						GameObject _skillFire=Instantiate (_preFire,transform.position+new Vector3(0,0,-0.1f),Quaternion.Euler(new Vector3(-90,0,0)));
						_skillFire.transform.SetParent (this.gameObject.transform);

					}
				}
		}else if(other.gameObject.name =="Explosion_Canon_3(Clone)"){
			// Also capped at 3. Overwriting _satThuongDoLua changes the burn rate of an active
			// fire too.
			if(!gameObject.GetComponent <Zombie_move> ()._CachDiChuyen2 && _hesoKhoiDoc<3){
				_hesoKhoiDoc=_hesoKhoiDoc+1;
				_satThuongDoLua=int.Parse(Shop_MainCode.Dic_Weapon_Canon["SatThuong_"+(Shop_Track_MainCode.DuocSuDung_Canon-1).ToString()]);

				if(!transform.FindChild("Skill_KhoiDoc(Clone)") && !GetComponent <Zombie_move> ()._vatCan){
					GameObject _skillKhoiDoc=Instantiate (_preKhoiDoc,transform.position+new Vector3(0,0.6f,-0.02f),Quaternion.Euler(new Vector3(0,0,Random.Range(0,-50))));
					_skillKhoiDoc.transform.SetParent (this.gameObject.transform);
				}
			}
		}else if(other.gameObject.name =="Explosion_Thunder(Clone)"){
				// Thunder's shop value sets the freeze length, and the ring effect lives that
				// long.
				_timeIce=float.Parse(Shop_MainCode.Dic_Weapon_Exploision["SatThuong_"+(Shop_Track_MainCode.DuocSuDung_Exploision-1).ToString()]);
				Shake_Camera._shakeCameraLevel3=true;

				// Check Ice
				if(!transform.FindChild("CFXM4 Magical Ring Loop(Clone)") && !GetComponent <Zombie_move> ()._vatCan){
					GameObject _iceHurt=Instantiate (Resources.Load <GameObject>("CFX4 Prefabs (Mobile)/Magic/CFXM4 Magical Ring Loop"),transform.position+new Vector3(0,1f,-0.05f),Quaternion.Euler(new Vector3(-90,0,0)));
					_iceHurt.GetComponent <TimeLifeGo>()._timeLife=_timeIce;
					_iceHurt.transform.SetParent (this.gameObject.transform);
				}

				// Set even for _vatCan objects, but Update ignores it for them.
				_iceTouch=true;
		}
	}

	/// <summary>
	/// Deals _satThuong to Defense._powerStrong along with the chosen attack sound.
	/// </summary>
	void Function_SkillPlayer(){
		if (_killPlayer) {
			GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundAttack[numOfSoundAttack]);
			GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrong-=_satThuong;

			_killPlayer=false;
		}

	}

	/// <summary>
	/// Runs only between attacks, then rearms 0.7 seconds later.
	/// </summary>
	void Function_TimeSkill(){
		if (_touchDefence && !_killPlayer) {
			_timToReturnKill-=Time.deltaTime;

			if (_timToReturnKill <= 0) {
				_killPlayer = true;
				_timToReturnKill = 0.7f;
			}
		}
	}

	void Function_ShotBullet(){
		// At most one roll every _timeShot seconds. The roll is 0..99 inclusive against <
		// _xacSuatBan, so 50 fires 50% of the time, and a stopped zombie never fires.
		if (_allowShot) {
			int randomTrueOrFalse=Random.Range(0,100);

			if(randomTrueOrFalse < _xacSuatBan && GetComponent <Zombie_move>()._speed!=0){
				Instantiate(_buttletZombie,transform.FindChild("Shot").transform.position,Quaternion.identity);
			}

			_allowShot=false;
		}
	}

	/// <summary>
	/// Restores _timeShot from the copy saved in Start.
	/// </summary>
	void Function_ReturnShot(){
		if (!_allowShot) {
			_timeShot-=Time.deltaTime;

			if (_timeShot <= 0) {
				_allowShot=true;
				_timeShot=_setTimeShot;
			}
		}
	}

	/// <summary>
	/// Exceptions from any lookup below are swallowed, so the counter release at the end still
	/// runs.
	/// </summary>
	void OnDestroy(){
		try{
			// Only objects without _vatCan count as kills, including super zombies that blew
			// themselves up.
			if(!GetComponent <Zombie_move>()._vatCan){
				GameObject.Find("Defense").GetComponent <Defense_MainCode>()._zombieBeKilled+=1;
			}

			// The total is checked after this zombie is counted, so the final kill shows the screen.
			if(GameObject.Find("Defense").GetComponent <Defense_MainCode>()._zombieBeKilled==GameObject.Find("Code").GetComponent <Gameplay_MainCode>()._totalZombie){
				CancelInvoke();
				GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._ShowScreen=true;
			}

			// On level 21, reaching one kill short of the total triggers the boss delay.
			if(Selec_Level._levelGameplay==21 && GameObject.Find("Defense").GetComponent <Defense_MainCode>()._zombieBeKilled==GameObject.Find("Code").GetComponent <Gameplay_MainCode>()._totalZombie-1){
				GameObject.Find("Code").GetComponent <Gameplay_MainCode>().Function_DelayBoss();
			}

			GameObject.Find("A_Sound(Clone)").GetComponent <Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent <Audio_MainCode>()._soundZombie[Random.Range(0,5)]);

		}catch{}


		// Releases this zombie's place in the static count, never going below zero.
		if (_touchDefence) {
			if(Defense_MainCode._zombieTouchDefense>0) Defense_MainCode._zombieTouchDefense-=1;
		}
	}
}
