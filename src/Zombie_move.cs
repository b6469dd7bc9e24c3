/*
 * Sets up and drives a zombie's movement. Awake randomizes speed, may turn the zombie into a
 * faster, tougher red super zombie or else attach a shield, and may pick one of two entrance
 * modes. Mode 1 starts the zombie offset from a random spot and flies it there; mode 2 places it
 * at a random spot at scale zero and grows it back. Update plays any entrance first and walks the
 * zombie left only once both mode flags are false. _setSpeedFor keeps the speed Awake settled on.
 */
using UnityEngine;



public class Zombie_move : MonoBehaviour
{
    public float _speed;
    public float _setSpeedFor;
    public bool _vatCan;

    public bool _CachDiChuyen1;
    /// <summary>
    /// Percent threshold compared with Random.Range(0, 100) using &lt;=, so 30 passes on 31 of the
    /// 100 outcomes.
    /// </summary>
    public int _XacSuat1;
    public bool _CachDiChuyen2;
    public int _XacSuat2;
  
 
    public bool _super;
    public float _XacSuatSuper;

    public bool _HaveShield;
    public float _XacSuatHaveShield;

    public Color _colerSuper;
    private Vector3 _oldScale;

    private Vector3 _newPosion;
    /// <summary>
    /// Prefab placed above a super zombie.
    /// </summary>
    public GameObject _preWaning;


    void Awake()
    {
        // Speed varies by ±40%, e.g. 5 becomes a value between 3 and 7.
        _speed = Random.Range(_speed - _speed * 0.4f, _speed + _speed * 0.4f);    
        if (_super)
        {
            int _xacSuatSuper = Random.Range(0, 100);
            // The roll is an int from 0 to 99 and <= is used, so even a threshold of 0 passes one
            // time in 100.
            if (_xacSuatSuper <= _XacSuatSuper)
            {
                GameObject _warning = Instantiate(_preWaning, transform.position + new Vector3(-0.3f, 2f, 0), Quaternion.Euler(new Vector3(-90, 0, 0)));
                // Parented so the warning moves with the zombie.
                _warning.transform.SetParent(this.gameObject.transform);
              
                _speed = 2 * _speed;
                transform.localScale = transform.localScale + new Vector3(0.1f, 0.1f, 0.1f);
                // Reads health from Zombie_mainCode on the same object at Awake time and
                // multiplies it by four.
                GetComponent<Zombie_mainCode>()._blood = GetComponent<Zombie_mainCode>()._blood * 4;


                // Each body part is tinted in its own try, so a missing part only skips its own
                // tint.
                try
                {
                    transform.FindChild("Zom").transform.FindChild("Dau").GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0, 1);
                }
                catch
                {

                }

                try
                {
                    transform.FindChild("Zom").transform.FindChild("TayTrai").GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0, 1);
                }
                catch
                {

                }
                try
                {
                    transform.FindChild("Zom").transform.FindChild("TayPhai").GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0, 1);
                }
                catch
                {

                }
                try
                {
                    transform.FindChild("Zom").transform.FindChild("Than").GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0, 1);
                }
                catch
                {

                }
                try
                {
                    transform.FindChild("Zom").transform.FindChild("ChanTrai").GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0, 1);
                }
                catch
                {

                }
                try
                {
                    transform.FindChild("Zom").transform.FindChild("ChanPhai").GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0, 1);
                }
                catch
                {

                }
                try
                {
                    transform.FindChild("Zom").transform.FindChild("Ham").GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0, 1);
                }
                catch
                {

                }

            }
            else
            {
                // Cleared so _super reflects whether the roll succeeded.
                _super = false;
                if(_HaveShield == true)
                {
                    // The roll is 0 to 9 against the percent divided by 10; e.g. 50 gives 5, so 6
                    // of 10 outcomes pass. Only non-super zombies reach this.
                    int _xacSuatHaveShield = Random.Range(0, 10);
                    if(_xacSuatHaveShield <= _XacSuatHaveShield/10)
                    {
                        // Placed 0.8 left of the zombie and slightly nearer in z, then parented so
                        // it moves along.
                        GameObject _shiledZombie = (GameObject)Instantiate(Resources.Load("7_Prefab/ShieldZombie"), transform.position - new Vector3(0.8f, 0, 0.04f), Quaternion.identity);
                        _shiledZombie.transform.SetParent(this.gameObject.transform);
                        // Shield health and its maximum are ten times the zombie's health.
                        _shiledZombie.GetComponent<ShiledZombie>()._bloodShield = GetComponent<Zombie_mainCode>()._blood * 10;
                        _shiledZombie.GetComponent<ShiledZombie>()._maxblood = GetComponent<Zombie_mainCode>()._blood * 10;
                    }
                }
            }

        }
        if (_CachDiChuyen1)
        {
            int _xacSuat = Random.Range(0, 100);
            if (_xacSuat <= _XacSuat1)
            {
                // The same value is used for y and z, so depth follows height.
                float _OX = Random.Range(1.8f, -4);
                _newPosion = new Vector3(Random.Range(0, 6), _OX, _OX);
                // Starts offset by (10, 20) from the target; Update then flies the zombie to
                // _newPosion.
                transform.position = _newPosion + new Vector3(10, 20, 0);
            }
            else
            {
                _CachDiChuyen1 = false;
                // z is set equal to y here and below, so depth follows vertical position.
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y);
            }
        }
         else if (_CachDiChuyen2)
        {
            int _xacSuat = Random.Range(0, 100);
            if (_xacSuat <= _XacSuat2)
            {
                GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._zombieUp);
                _oldScale = transform.localScale;
                // The old scale is saved first so Update can grow the zombie back to it.
                transform.localScale = Vector3.zero;
                float _OX = Random.Range(1.8f, -4);
                transform.position = new Vector3(Random.Range(0, 6), _OX, _OX);
                Instantiate(Resources.Load<GameObject>("CFX4 Prefabs (Mobile)/Explosions/CFXM4 Black Monster Explosion"), gameObject.transform.position - new Vector3(0, 0, 3.5f), Quaternion.identity);
            }
            else
            {
                _CachDiChuyen2 = false;
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y);
            }
        }
        else
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y);
        }
        _setSpeedFor = _speed;
    }
    void Update()
    {
        if (_CachDiChuyen1)
        {
            // Moves at 30 units per second. MoveTowards lands exactly on the target, so the
            // equality check below is reached.
            transform.position = Vector3.MoveTowards(transform.position, _newPosion, 30f * Time.deltaTime);
            if (transform.position == _newPosion)
            {
                Instantiate(Resources.Load<GameObject>("CFX4 Prefabs (Mobile)/Misc/CFXM4 Drill Ground Hit (NO COLLISION)"), gameObject.transform.position - new Vector3(0, 0, 3.5f), Quaternion.identity);

                GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._zombieFall);
                // Landing fires a ground effect, a fall sound and the camera shake flag once, then
                // ends mode 1.
                Shake_Camera._shakeCameraLevel3 = true;
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y);
                _CachDiChuyen1 = false;
            }
        }
        if (_CachDiChuyen2)
        {
            // Grows 0.02 per frame on each axis, comparing x only; from 0 to a scale of 1 takes
            // about 50 frames.
            if (transform.localScale.x < _oldScale.x)
            {
                transform.localScale = transform.localScale + new Vector3(0.02f, 0.02f, 0.02f);
            }
            else
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y);
                _CachDiChuyen2 = false;
            }
        }
        // Walking starts only after any entrance has finished.
        if (_CachDiChuyen1 == false && _CachDiChuyen2 == false)
        {
            Function_Move();
        }
        
    }

    /// <summary>
    /// Moves left at _speed units per second while _vatCan is false. When _vatCan is true, _speed
    /// is set to 0, and this method never restores it; _setSpeedFor still holds the earlier value.
    /// </summary>
    void Function_Move()
    {
        if (_vatCan == false)
        {
            transform.position = transform.position + Vector3.left * _speed * Time.deltaTime;
        }
        else
        {
            _speed = 0;
        }
    }

}
