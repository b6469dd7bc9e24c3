/*
 * Runs one boss enemy that wanders between random points, sometimes fires a volley of bullets, and
 * loses health to player weapons it touches. Damage is read from the shop's weapon tables for the
 * weapon currently in use. Update drives movement, burn and poison damage over time, the health
 * bar fade and the freeze countdown. OnTriggerEnter2D applies instant hits and starts those timed
 * effects by setting shared fields. Any path that brings health to zero spawns the death prefab
 * and destroys the object, and OnDestroy then pays out the coin and counts the kill.
 */
using UnityEngine;

public class ZombieBoss_maincode : MonoBehaviour
{
    public float _heartheart, _maxBlood;
    public float _speed = 3;
    public float _timeIce = 8;
    public float _timeToMove = 2;
    /// <summary>
    /// Counts down in Function_Move; when it passes zero a new target is picked and it restarts
    /// from _timeToMove.
    /// </summary>
    float _setTimeTomove = 2;

    public float _NumOfBullet = 5;
    /// <summary>
    /// Shots fired in the current volley; starting at 1 with _NumOfBullet 5, Shot fires for counts
    /// 1 through 5, giving five bullets.
    /// </summary>
    float _numBullet = 1;

    public GameObject _preBulletZombie;
    public GameObject _preEffect;
    public GameObject _PreZombieBlood;
    public GameObject _preFire;
    public GameObject _preCoin;
    public GameObject _PreZombieDie;
    public GameObject _preExloisionMine;
    public GameObject _preKhoiDoc;


    Transform _heart;
    Transform _heartBar;

    public int _valueOfZombie;
    /// <summary>
    /// Per-second damage base shared by burning and poison; whichever of those hit last overwrites
    /// it for both.
    /// </summary>
    public int _satThuongDoLua;
    public int _hesoFire;
    public int _hesoKhoiDoc;
    bool _touchFire;

    bool _iceTouch;
    /// <summary>
    /// Speed saved in Start and restored when a freeze ends.
    /// </summary>
    public float _setSpeedFor;
    /// <summary>
    /// Current move target; it is the zero vector until the first timer expiry picks a random
    /// point.
    /// </summary>
    Vector2 _newPosion;
    // Use this for initialization
    void Start()

    {
        _setSpeedFor = _speed;
        _setTimeTomove = _timeToMove;
        _heart = transform.FindChild("Heart").GetComponent<Transform>();
        _heartBar = transform.FindChild("Heart").FindChild("HeartBar").GetComponent<Transform>();
        // Both health sprites start fully transparent and only appear once damage turns them
        // white.
        _heart.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        _heartBar.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        // Health becomes the distance of the inspector value from 2000: 500 gives 1500, 0 gives
        // 2000 and 3000 gives 1000. The result is also the bar's maximum.
        _heartheart = Mathf.Abs(_heartheart - 2000f);
        _maxBlood = _heartheart;
    }

    void Function_Destroy()
    {
        Destroy(gameObject);

    }

    // Update is called once per frame
    void Update()
    {
        Function_Move();
        // Bar width is the health fraction, e.g. 750 of 1500 scales it to 0.5 on x.
        _heartBar.transform.localScale = new Vector3(_heartheart / _maxBlood, 1, 1);

        if (_touchFire)
        {
            // Burn damage per second is stack count times base; 2 stacks at a base of 50 take 100
            // per second, about 1.67 per frame at 60 fps.
            _heartheart -= _hesoFire *  _satThuongDoLua * Time.deltaTime;
            _heart.GetComponent<SpriteRenderer>().color = Color.white;
            _heartBar.GetComponent<SpriteRenderer>().color = Color.white;
            if (_heartheart <= 0)
            {
                // The coin drops in OnDestroy, as for any other kill.
                Instantiate(_PreZombieDie, transform.position, Quaternion.Euler(new Vector3(0, 180, 0)));
                _speed = 0;
                Destroy(gameObject);
                return;
            }
            if (_hesoFire == 0)
            {
                _touchFire = false;
            }
        }
        // Poison uses the same base as burning, scaled by its own stack count of up to 3; while
        // poisoned, the bar stays lit instead of fading.
        if (_hesoKhoiDoc > 0)
        {
            _heartheart -= _hesoKhoiDoc *  _satThuongDoLua * Time.deltaTime;
            _heart.GetComponent<SpriteRenderer>().color = Color.white;
            _heartBar.GetComponent<SpriteRenderer>().color = Color.white;
            if (_heartheart <= 0)
            {
                Instantiate(_PreZombieDie, transform.position, Quaternion.Euler(new Vector3(0, 180, 0)));
                _speed = 0;
                // There is no return here, but Destroy takes effect at the end of the frame, so
                // the freeze code below still runs once.
                Destroy(gameObject);
            }
        }
        else
        {
            // With no poison, the health sprites fade at 0.5 alpha per second, so a full-white bar
            // disappears about two seconds after the last hit.
            if (_heart.GetComponent<SpriteRenderer>().color != new Color(1, 1, 1, 0))
            {
                _heart.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, _heart.GetComponent<SpriteRenderer>().color.a - Time.deltaTime * 0.5f);
            }
            if (_heartBar.GetComponent<SpriteRenderer>().color != new Color(1, 1, 1, 0))
            {
                _heartBar.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, _heartBar.GetComponent<SpriteRenderer>().color.a - Time.deltaTime * 0.5f);
            }
        }

        if (_iceTouch)
        {
            // A frozen boss has zero speed and a paused body animation, reapplied every frame
            // until the countdown ends.
            _speed = 0;
            transform.FindChild("Body").GetComponent<Animator>().enabled = false;
            Function_TimeForIce();

        }
    }

    void Function_TimeForIce()
    {
        // On expiry the saved speed returns and the timer goes back to 8 seconds; thunder hits
        // overwrite that value with the weapon's stat.
        _timeIce -= Time.deltaTime;
        if (_timeIce <= 0)
        {
            _speed = _setSpeedFor;
            transform.FindChild("Body").GetComponent<Animator>().enabled = true;
            _iceTouch = false;
            _timeIce = 8;
        }
    }
    void Function_Move()
    {
        // While the timer is positive, the boss walks to its target; when it runs out, one roll
        // decides on a volley and a new target is chosen.
        _setTimeTomove -= Time.deltaTime;
        if (_setTimeTomove > 0)
        {

            transform.Find("Body").GetComponent<Animator>().SetBool("move", true);
            //----------------Move---------------
            transform.position = Vector2.MoveTowards(transform.position, _newPosion, _speed * Time.deltaTime);
            // Z is set to y so that depth follows height on screen.
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y);

            // Exact equality can hold because MoveTowards lands on the target once it is within
            // one step.
            if ((Vector2)transform.position == _newPosion)
            {
                transform.Find("Body").GetComponent<Animator>().SetBool("move", false);
            }

        }
        else
        {
            // The integer range is 0 to 9, so values 0 to 3 give a 40 percent chance per expiry.
            int zLucky = Random.Range(0, 10);
            if (zLucky < 4)
            {
                // Shot repeats every 0.2 seconds until the count passes _NumOfBullet. If the count
                // has already passed it, a roll instead stops repeating and resets the count to 0,
                // so the next volley counts 0 to 5, six bullets with the default limit.
                if (_numBullet <= _NumOfBullet)
                {
                    InvokeRepeating("Shot", 0.01f, 0.2f);
                }
                else
                {
                    CancelInvoke();
                    _numBullet = 0;
                }

            }
            // The int overload makes x a whole number from -1 to 11, while y is a float from -5 to
            // 1.6.
            _newPosion = new Vector2(Random.Range(-1, 12), Random.Range(-5.0f, 1.6f));
            _setTimeTomove = _timeToMove;
        }
    }

    void Shot()
    {
        if (_numBullet <= _NumOfBullet)
        {
            // Effect and bullet both spawn at the child named bullet.
            Instantiate(_preEffect, transform.FindChild("bullet").transform.position, Quaternion.identity);
            Instantiate(_preBulletZombie, transform.FindChild("bullet").transform.position, Quaternion.identity);

            _numBullet++;
        }
        else CancelInvoke();
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Hits are matched by instance name, so renaming a prefab stops it from dealing damage.
        if (other.gameObject.name == "BulletGun_1(Clone)" || other.gameObject.name == "BulletGun_2(Clone)" || other.gameObject.name == "BulletGun_3(Clone)" || other.gameObject.name == "BulletGun_4(Clone)" || other.gameObject.name == "BulletGun_5(Clone)" || other.gameObject.name == "BulletGun_6(Clone)" || other.gameObject.name == "BulletGun_7(Clone)" || other.gameObject.name == "BulletGun_8(Clone)")
        {
            // Gun bullets are consumed on hit, while cannon shots and explosions below are left in
            // place.
            Destroy(other.gameObject);

            // Weapon tables hold strings keyed by the slot in use minus one; with gun 3 the key is
            // SatThuong_2. int.Parse throws on a non-numeric entry.
            _heartheart -= int.Parse(Shop_MainCode.Dic_Weapon_Gun["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Gun - 1)]);

            _heart.GetComponent<SpriteRenderer>().color = Color.white;
            _heartBar.GetComponent<SpriteRenderer>().color = Color.white;

            Instantiate(_PreZombieBlood, (Vector2)other.transform.position, Quaternion.Euler(other.transform.eulerAngles));
            // Picks one of six hit sounds, indices 0 to 5.
            GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundHit[Random.Range(0, 6)]);
            if (_heartheart <= 0)
            {
                Instantiate(_PreZombieDie, transform.position, Quaternion.Euler(new Vector3(0, 180, 0)));
                Destroy(gameObject);
            }
        }
        else if (other.gameObject.name == "BulletCanon_laser(Clone)" || other.gameObject.name == "BulletCanon_set(Clone)" || other.gameObject.name == "BulletCanon_tia_1(Clone)")
        {
            _heartheart -= int.Parse(Shop_MainCode.Dic_Weapon_Canon["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1)]);

            _heart.GetComponent<SpriteRenderer>().color = Color.white;
            _heartBar.GetComponent<SpriteRenderer>().color = Color.white;

            Instantiate(_PreZombieBlood, (Vector2)other.transform.position, Quaternion.Euler(other.transform.eulerAngles));
            if (_heartheart <= 0)
            {
                Instantiate(_PreZombieDie, transform.position, Quaternion.Euler(new Vector3(0, 180, 0)));
                Destroy(gameObject);
            }
        }
        else if (other.gameObject.name == "Explosion_Canon_1(Clone)" || other.gameObject.name == "Explosion_Canon_2(Clone)" || other.gameObject.name == "Explosion_Canon_4(Clone)" || other.gameObject.name == "Explosion_Canon_5(Clone)" || other.gameObject.name == "Explosion_Canon_6(Clone)")
        {
            // Explosions reuse the cannon damage but spawn no blood.
            _heartheart -= int.Parse(Shop_MainCode.Dic_Weapon_Canon["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1)]);

            _heart.GetComponent<SpriteRenderer>().color = Color.white;
            _heartBar.GetComponent<SpriteRenderer>().color = Color.white;
            if (_heartheart <= 0)
            {
                Instantiate(_PreZombieDie, transform.position, Quaternion.Euler(new Vector3(0, 180, 0)));
                Destroy(gameObject);
            }
        }
        else if (other.gameObject.name == "Explosion_BomHN(Clone)" || other.gameObject.name == "Explosion_Mine(Clone)")
        {
            _heartheart -= int.Parse(Shop_MainCode.Dic_Weapon_Exploision["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Exploision - 1)]);
            _heart.GetComponent<SpriteRenderer>().color = Color.white;
            _heartBar.GetComponent<SpriteRenderer>().color = Color.white;
            if (_heartheart <= 0)
            {
                Instantiate(_PreZombieDie, transform.position, Quaternion.Euler(new Vector3(0, 180, 0)));
                Destroy(gameObject);
            }
        }
        else if (other.gameObject.name == "Mine(Clone)")
        {
            // A mine goes off only within 1.2 units of the boss centre; this branch deals no
            // damage itself, only the shake, explosion and smoke, and then removes the mine.
            if (Vector2.Distance(transform.position, other.transform.position) < 1.2f)
            {
                Shake_Camera._shakeCameraLevel3 = true;
                Instantiate(_preExloisionMine, other.transform.position, Quaternion.identity);
                Instantiate(Resources.Load<GameObject>("CFX4 Prefabs (Mobile)/Misc/CFXM4 Smoke Trail A (Black)"), transform.position + new Vector3(0f, 0f, -0.1f), Quaternion.Euler(new Vector3(-90, 0, 0)));
                Destroy(other.gameObject);
            }
        }

        else if (other.gameObject.name == "Skill_FireGroup(Clone)" || other.gameObject.name == "BulletCanon_lua(Clone)")
        {
            if (other.gameObject.name == "Skill_FireGroup(Clone)")
            {
                // Fire skill damage comes from the explosion table, flaming cannon shots from the
                // cannon table.
                _satThuongDoLua = int.Parse(Shop_MainCode.Dic_Weapon_Exploision["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Exploision - 1)]);
            }
            else
            {
                _satThuongDoLua = int.Parse(Shop_MainCode.Dic_Weapon_Canon["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1)]);
            }
            // Burning needs the fire within 2 units and the Zombie_move flag off, and stacks rise
            // by one per hit up to 3.
            if (Vector2.Distance(transform.position, other.transform.position) < 2 && !gameObject.GetComponent<Zombie_move>()._CachDiChuyen2)
            {
                if (_hesoFire < 3)
                {
                    _hesoFire += 1;
                }
                // Only one flame child is attached, and only while _vatCan is off; _touchFire is
                // set only here, so a boss that is already burning just gains stacks.
                if (!transform.FindChild("Skill_Fire(Clone)") && !GetComponent<Zombie_move>()._vatCan)
                {
                    _touchFire = true;
                    GameObject _skillFire = Instantiate(_preFire, transform.position + new Vector3(0, 0, -0.1f), Quaternion.Euler(new Vector3(-90, 0, 0)));
                    _skillFire.transform.SetParent(gameObject.transform);
                }
            }
        }
        else if (other.gameObject.name == "Explosion_Canon_3(Clone)")
        {
            // Each hit adds a poison stack, up to 3, and resets the shared base to the cannon
            // damage; the smoke child is attached only once.
            if (!gameObject.GetComponent<Zombie_move>()._CachDiChuyen2 && _hesoKhoiDoc < 3)
            {
                _hesoKhoiDoc += 1;

                _satThuongDoLua = int.Parse(Shop_MainCode.Dic_Weapon_Canon["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1)]);
                if (!transform.FindChild("Skill_KhoiDoc(Clone)") && !GetComponent<Zombie_move>()._vatCan)
                {

                    GameObject _skillKhoiDoc = Instantiate(_preKhoiDoc, transform.position + new Vector3(0, 0.6f, -0.02f), Quaternion.Euler(new Vector3(0, 0, Random.Range(0, -50))));
                    _skillKhoiDoc.transform.SetParent(gameObject.transform);
                }
            }
        }
        else if (other.gameObject.name == "Explosion_Thunder(Clone)")
        {
            // Thunder sets the freeze length in seconds from the explosion table, and the ring
            // effect's lifetime is matched to it; a repeat hit restarts the countdown from the new
            // value.
            _timeIce = float.Parse(Shop_MainCode.Dic_Weapon_Exploision["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Exploision - 1)]);
            Shake_Camera._shakeCameraLevel3 = true;
            if (!transform.FindChild("CFXM4 Magical Ring Loop(Clone)") && !GetComponent<Zombie_move>()._vatCan)
            {
                GameObject _iceHurt = Instantiate(Resources.Load<GameObject>("CFX4 Prefabs (Mobile)/Magic/CFXM4 Magical Ring Loop"), transform.position + new Vector3(0, 1f, -0.05f), Quaternion.Euler(new Vector3(-90, 0, 0)));
                _iceHurt.GetComponent<TimeLifeGo>()._timeLife = _timeIce;
                _iceHurt.transform.SetParent(gameObject.transform);
            }
            _iceTouch = true;
        }
    }
    /// <summary>
    /// Runs on every destruction, including scene unload, but drops the coin and counts the kill
    /// only when the boss was killed. The catch swallows failures such as a missing "Defense" or
    /// sound object.
    /// </summary>
    void OnDestroy()
    {
        if (_heartheart > 0) return;
        try
        {
            // The prefab field is replaced by the spawned coin, which carries _valueOfZombie as
            // its amount.
            _preCoin = Instantiate(_preCoin, transform.position + new Vector3(0, 1f, 0f), Quaternion.identity);
            _preCoin.GetComponent<Coin_MainCode>()._Coin = _valueOfZombie;
            GameObject.Find("Defense").GetComponent<Defense_MainCode>()._zombieBeKilled+=1;
            // Picks one of five death sounds, indices 0 to 4.
            GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundZombie[Random.Range(0, 5)]);
        }
        catch { }

    }
}
