/*
 * Gives a zombie's shield its own health. OnTriggerEnter2D takes damage from gun bullets, the
 * laser cannon bullet and cannon explosions, picks a sprite from the health left, and replaces the
 * shield with a break effect once health reaches zero. Contact with the object named Defense
 * breaks it straight away. Damage comes from the shop weapon dictionaries under "SatThuong_" plus
 * the equipped index minus one. Zombie_move creates this shield and sets _bloodShield and
 * _maxblood to ten times the zombie's health.
 */
using UnityEngine;

public class ShiledZombie : MonoBehaviour {
    /// <summary>
    /// Current shield health; the sprite thresholds are fractions of _maxblood.
    /// </summary>
    public float _bloodShield;
    public float _maxblood;
    public Sprite[] _shield;

    public GameObject _prEffectBullet;

    /// <summary>
    /// Random.Range(0, 4) with ints excludes 4, so one of the four clips is picked.
    /// </summary>
    public AudioClip[] _soundShield = new AudioClip[4];
	void Start () {
	    
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Contact with Defense removes the shield without any damage calculation.
        if(other.gameObject.name == "Defense" )
        {
            Instantiate(Resources.Load("7_Prefab/ShieldZombie_destroy"), transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
        else if(other.gameObject.name == "BulletGun_1(Clone)" || other.gameObject.name == "BulletGun_2(Clone)" || other.gameObject.name == "BulletGun_3(Clone)" ||
                other.gameObject.name == "BulletGun_4(Clone)" || other.gameObject.name == "BulletGun_5(Clone)" || other.gameObject.name == "BulletGun_6(Clone)" ||
                other.gameObject.name == "BulletGun_7(Clone)" || other.gameObject.name == "BulletGun_8(Clone)")
        {
            GameObject.Find("A_Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(_soundShield[Random.Range(0, 4)]);
            // With DuocSuDung_Gun = 3 the damage comes from Dic_Weapon_Gun["SatThuong_2"]; a value
            // that is not an integer makes int.Parse throw.
            _bloodShield = _bloodShield - int.Parse(Shop_MainCode.Dic_Weapon_Gun["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Gun - 1)]);
            // Above 60% of max uses sprite 0, below 40% uses sprite 2, otherwise sprite 1; e.g.
            // with max 100, health 50 gives sprite 1.
            if (_bloodShield > _maxblood * 0.6f)
            {
                GetComponent<SpriteRenderer>().sprite = _shield[0];
            }
            else if (_bloodShield < _maxblood * 0.4f)
            {
                GetComponent<SpriteRenderer>().sprite = _shield[2];
            }
            else
            {
                GetComponent<SpriteRenderer>().sprite = _shield[1];
            }
            Instantiate(_prEffectBullet, other.transform.position, Quaternion.Euler(other.transform.eulerAngles));
            Destroy(other.gameObject);

            // Checked after the sprite update, so the last hit still swaps the sprite before the
            // shield is destroyed.
            if (_bloodShield <= 0)
            {
                Instantiate(Resources.Load("7_Prefab/ShieldZombie_destroy"), transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }
        else if (other.gameObject.name == "BulletCanon_laser(Clone)")
        {
            // The laser bullet is removed before damage is applied and plays no hit sound, unlike
            // gun bullets.
            Instantiate(_prEffectBullet, other.transform.position, Quaternion.Euler(other.transform.eulerAngles));
            Destroy(other.gameObject);

            _bloodShield = _bloodShield - int.Parse(Shop_MainCode.Dic_Weapon_Canon["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1)]);
            if (_bloodShield > _maxblood * 0.6f)
            {
                GetComponent<SpriteRenderer>().sprite = _shield[0];
            }
            else if (_bloodShield < _maxblood * 0.4f)
            {
                GetComponent<SpriteRenderer>().sprite = _shield[2];
            }
            else
            {
                GetComponent<SpriteRenderer>().sprite = _shield[1];
            }
            if (_bloodShield <= 0)
            {
                Instantiate(Resources.Load("7_Prefab/ShieldZombie_destroy"), transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }
        else if(other.gameObject.name == "Explosion_Canon_1(Clone)" || other.gameObject.name == "Explosion_Canon_2(Clone)" || other.gameObject.name == "Explosion_Canon_4(Clone)" ||
                 other.gameObject.name == "Explosion_Canon_5(Clone)" || other.gameObject.name == "Explosion_Canon_6(Clone)")
        {
            // Explosion objects are not destroyed here, so the same explosion can hit other
            // colliders.
            _bloodShield = _bloodShield - int.Parse(Shop_MainCode.Dic_Weapon_Canon["SatThuong_" + (Shop_Track_MainCode.DuocSuDung_Canon - 1)]);
            if (_bloodShield > _maxblood * 0.6f)
            {
                GetComponent<SpriteRenderer>().sprite = _shield[0];
            }
            else if (_bloodShield < _maxblood * 0.4f)
            {
                GetComponent<SpriteRenderer>().sprite = _shield[2];
            }
            else
            {
                GetComponent<SpriteRenderer>().sprite = _shield[1];
            }
            if (_bloodShield <= 0)
            {
                Instantiate(Resources.Load("7_Prefab/ShieldZombie_destroy"), transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }
    }
}
