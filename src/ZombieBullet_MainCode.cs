/*
 * Moves a zombie projectile leftward and applies damage when it reaches the Defense object. Start
 * sets the damage from the selected world, and Update moves it in one of two styles. The trigger
 * handler either damages Defense or lets an object tagged ammo cancel the bullet.
 */
using UnityEngine;

public class ZombieBullet_MainCode : MonoBehaviour {
	public bool _moveStyle1, _moveStyle2;
	public float _speed;
	public GameObject _effect;

    /// <summary>
    /// Stays at 10 when _nameWorld is none of World1 to World6.
    /// </summary>
    public float _satThuongBulletZombie = 10.0f;

	// Use this for initialization
	void Start () {
        switch (Select_Map_MainCode._nameWorld)
        {
            case "World1":
                _satThuongBulletZombie = 200;
                break;
            case "World2":
                _satThuongBulletZombie = 300;
                break;
            case "World3":
                _satThuongBulletZombie = 400;
                break;
            case "World4":
                _satThuongBulletZombie = 500;
                break;
            case "World5":
                _satThuongBulletZombie = 600;
                break;
            case "World6":
                _satThuongBulletZombie = 700;
                break;
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        Function_Move();
	}

    void Function_Move()
    {
        // _moveStyle1 wins if both flags are set; with neither flag set, the bullet stays still.
        if (_moveStyle1)
            transform.position = transform.position + Vector3.left * _speed * Time.deltaTime;
        else if (_moveStyle2)
            transform.position = transform.position + new Vector3(-1, Random.Range(-0.5f, 0.5f), 0) * _speed * Time.deltaTime;
    }


    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.name == "Defense")
        {
            Instantiate(_effect, transform.position, Quaternion.identity);
            // Damage is subtracted from _powerStrong with no lower bound applied here.
            GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrong = GameObject.Find("Defense").GetComponent<Defense_MainCode>()._powerStrong - _satThuongBulletZombie;
            Destroy(gameObject);
        }
        else if (other.gameObject.tag == "ammo")
        {
            Instantiate(_effect, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
