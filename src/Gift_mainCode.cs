/*
 * Moves a spawned gift toward one of three scene markers (BloodPoision, AmmoPoision or
 * CoinPoision), picked at random in Start, and grants the matching reward once it arrives. Update
 * drives the movement each frame. On arrival the reward is applied once, guarded by _touchGift,
 * and a delayed Function_Destroy plays a sound and removes the gift. Rewards write straight into
 * shared state: the Defense object's _powerStrong, the Shop_MainCode weapon dictionaries and coin
 * total, and several UI texts found by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gift_mainCode : MonoBehaviour {
	/// <summary>
	/// Units per second toward the target; set to zero on arrival.
	/// </summary>
	public float speed;
    private Vector2 _newPoision;
    /// <summary>
    /// Set after the first reward so that later frames spent at the target grant nothing more.
    /// </summary>
    private bool _touchGift;
    private int _rand;

    void Start()
    {
        // Sorting order 11 draws the particles above renderers with lower orders in the same
        // sorting layer.
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 11;
        // The integer Random.Range excludes its upper bound, so _rand is 1, 2 or 3.
        _rand = Random.Range(1, 4);
        switch (_rand)
        {
            case 1:
                // The ammo marker is picked only in case 1, and only when this condition fails.
                // When it holds, a second roll of 1 or 2 picks blood (1) or coin (2) instead.
                if (Shop_Track_MainCode.DuocSuDung_Gun == 1 && GamePlay_Player_Control.solderGun)
                {
                    int _ranAmmo = Random.Range(1,3);
                    if(_ranAmmo == 1)
                        _newPoision = GameObject.Find("BloodPoision").transform.position;
                    else
                        _newPoision = GameObject.Find("CoinPoision").transform.position;
                }
                else
                    _newPoision = GameObject.Find("AmmoPoision").transform.position;
                break;
            case 2:
                _newPoision = GameObject.Find("BloodPoision").transform.position;
                break;
            case 3:
                _newPoision = GameObject.Find("CoinPoision").transform.position;
                break;
        }
    }
	
	void Update () 
    {
        Function_Move();
	}

    void Function_Move()
    {
        // MoveTowards never overshoots and returns the target itself once it is within one step,
        // which lets the equality check below succeed; the cast to Vector2 ignores z.
        transform.position = Vector2.MoveTowards(transform.position, _newPoision, speed * Time.deltaTime);
        if ((Vector2)transform.position == _newPoision)
        {
            // Keeps the gift parked at the target on later frames.
            speed = 0;
            if (!_touchGift)
            {
                // The reward type is found by comparing the target with each marker's current
                // position. A marker that has moved since Start matches no branch, so no reward is
                // given, although _touchGift is still set.
                if (_newPoision == (Vector2)GameObject.Find("BloodPoision").transform.position)
                {
                    // Rolls 200 to 4999. Example: _powerStrong 9000, max 10000 and a roll of 3000
                    // give 12000, which is clamped to 10000. The popup still says + 3000, and the
                    // label reads 10000/10000.
                    int _randomBloodGift = Random.Range(200,5000);
                    GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrong = GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrong + _randomBloodGift;
                    GameObject.Find("Code").GetComponent<Gameplay_MainCode>().Function_ShowGiftText("+ " + _randomBloodGift.ToString(), "blood");
                    if (GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrong > GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrongMax)
                    {
                        GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrong = GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrongMax;
                    }
                    GameObject.Find("TextDefense").GetComponent<Text>().text = GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrong.ToString() + "/" + GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrongMax.ToString();
                    GameObject.Find("Slider_Blood").GetComponent<Slider>().value = GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrong;
                }
                else if (_newPoision == (Vector2)GameObject.Find("AmmoPoision").transform.position)
                {
                    // Only the first true flag among gun, canon and exploision gets ammo; if none
                    // is set, this branch gives nothing.
                    if (GamePlay_Player_Control.solderGun)
                    {
                        // Rolls 50 to 149 rounds.
                        int _randomAmmoGun = Random.Range(50, 150);
                        // Ammo counts are stored as strings, so the value is parsed, increased and
                        // written back. The key uses the selected index minus one; for example,
                        // DuocSuDung_Gun 2 updates SoDanHienCo_1.
                        Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun - 1).ToString()] = (int.Parse(Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun - 1).ToString()]) + _randomAmmoGun).ToString();
                        GameObject.Find("Code").GetComponent<Gameplay_MainCode>().Function_ShowGiftText("+ " + _randomAmmoGun.ToString(), "ammo");
                        // The gun label shows _soDanToiDaTrongBangGun, a slash, then the new
                        // stock.
                        GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text = GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._soDanToiDaTrongBangGun + " / " + Shop_MainCode.Dic_Weapon_Gun["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Gun - 1).ToString()];
                    }
                    else if (GamePlay_Player_Control.solderCanon)
                    {
                        // Rolls 10 to 39. Unlike the gun branch, the label shows only the stock,
                        // and the canon sprites are reset to white.
                        int _randomAmmoCanon = Random.Range(10, 40);
                        Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1).ToString()] = (int.Parse(Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1).ToString()]) + _randomAmmoCanon).ToString();
                        GameObject.Find("Code").GetComponent<Gameplay_MainCode>().Function_ShowGiftText("+ " + _randomAmmoCanon.ToString(), "ammo");
                        GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text = Shop_MainCode.Dic_Weapon_Canon["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1).ToString()];
                        GameObject.Find("Player_Canon").GetComponent<SpriteRenderer>().color = Color.white;
                        GameObject.Find("Player_Canon").transform.FindChild("ArmCanon").GetComponent<SpriteRenderer>().color = Color.white;
                        GameObject.Find("Player_Canon").transform.FindChild("ArmCanon").transform.FindChild("Hand").GetComponent<SpriteRenderer>().color = Color.white;
                    }
                    else if (GamePlay_Player_Control.solderExploition)
                    {
                        // Rolls 2 to 6, then updates the label and sprite colours the same way as
                        // the canon branch.
                        int _randomAmmoExploision = Random.Range(2, 7);
                        Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Exploision - 1).ToString()] = (int.Parse(Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Exploision - 1).ToString()]) + _randomAmmoExploision).ToString();
                        GameObject.Find("Code").GetComponent<Gameplay_MainCode>().Function_ShowGiftText("+ " + _randomAmmoExploision.ToString(), "ammo");
                        GameObject.Find("IconWeapon").GetComponentInChildren<Text>().text = Shop_MainCode.Dic_Weapon_Exploision["SoDanHienCo_" + (Shop_Track_MainCode.DuocSuDung_Exploision - 1).ToString()];
                        GameObject.Find("Player_Exploision").GetComponent<SpriteRenderer>().color = Color.white;
                        GameObject.Find("Player_Exploision").transform.FindChild("Arm").GetComponent<SpriteRenderer>().color = Color.white;
                        GameObject.Find("Player_Exploision").transform.FindChild("Arm").transform.FindChild("Hand").GetComponent<SpriteRenderer>().color = Color.white;
                    }
                }
                else if (_newPoision == (Vector2)GameObject.Find("CoinPoision").transform.position)
                {
                    // Rolls 100 to 999 coins.
                    int _randomCoin = Random.Range(100, 1000);
                    Shop_MainCode._CoinOfUser += _randomCoin;
                    GameObject.Find("Code").GetComponent<Gameplay_MainCode>().Function_ShowGiftText("+ " + _randomCoin.ToString() + " $", "coin");
                    // The label shows the total minus GoogleAdmobMainCode._intRamdomCoin, not the
                    // raw total.
                    GameObject.Find("IconCoin").GetComponentInChildren<Text>().text = (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin).ToString() + " $";
                    GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundCoin, 1.0f);
                }
                _touchGift = true;
            }
            // This line is reached on every frame after arrival, so the earliest scheduled call,
            // 1.5 seconds after arrival, is the one that runs Function_Destroy and removes the
            // gift.
            Invoke("Function_Destroy", 1.5f);
        }
    }

    void Function_Destroy()
    {
        // Plays through the A_Sound(Clone) object, which has to exist in the scene when this runs.
        GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundMagicEx);
        Destroy(gameObject);
    }
}
