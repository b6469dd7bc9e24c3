/*
 * Moves one fired projectile from its spawn point to an end point derived from the enemy position
 * in Gameplay_MainCode. The shooter type is read once from Gameplay_MainCode._SolderName, and the
 * variant is told apart by the prefab clone name. Start fixes the end point through
 * Function_GetPosition and, for two canon variants, loads a waypoint path. Update then steps
 * Function_BulletMove each frame and, once the projectile reaches the end point, spawns any
 * explosion and destroys the projectile.
 */
using UnityEngine;
using System.Collections.Generic;

public class BulletGunMove : MonoBehaviour {
	public float _speed;
	private Vector3 _newPoision;
	public GameObject _effectBullet;
	private string _name;
	public GameObject _targetCanon;
	private GameObject _hongtam;
	private Vector2 _oldPosion;
	public AudioClip _soundGun;
	public GameObject _PreExploision;
	/// <summary>
	/// Used by path-following canon shells: 14 scene waypoints, then one slot for the end point;
	/// _indexPath is the entry being approached.
	/// </summary>
	private List <Vector2> List_pathCanon = new List <Vector2> ();
	int _indexPath;
	// Use this for initialization
	void Start () {
		GameObject.Find ("A_Sound(Clone)").GetComponent <AudioSource>().PlayOneShot (_soundGun);
		_oldPosion = transform.position;
		if (gameObject.name == "BulletCanon_lua(Clone)") {
			transform.eulerAngles = new Vector3 (0f, 0f, 90f);
		}
		Function_GetPosition ();
		if (gameObject.name == "BulletCanon_coi_cong_1(Clone)" || gameObject.name == "BulletCanon_coi_thang(Clone)") {
			for (int a = 0; a <= 13; a++) {
				// Reads objects named "Path 1" to "Path 14"; the trailing Vector2.zero is a slot
				// that Function_BulletMove overwrites with the end point.
				List_pathCanon.Add (GameObject.Find ("Path "+(a+1).ToString()).GetComponent <Transform>().position);
			}
			List_pathCanon.Add (Vector2.zero);
		}
		Instantiate (_effectBullet, transform.position, Quaternion.Euler (transform.eulerAngles));
		if (gameObject.name == "BulletCanon_set(Clone)") {
			// Needs _newPoision already set by Function_GetPosition above; for example, an end
			// point 5.2 units away gives a scale of 2.
			float _distance = Vector2.Distance (_newPoision, _oldPosion);
			transform.localScale = new Vector2 (_distance, _distance) /2.6f;
		}
	}
	void Function_GetPosition () {
		_name = Gameplay_MainCode._SolderName;
		if (_name == "Player_Gun") {
			// Aims at a random point up to 0.5 off in x and 0.65 off in y from the enemy, then
			// extends the line from the muzzle through that point.
			_newPoision = GameObject.Find ("Code").GetComponent <Gameplay_MainCode>().enemyPosition + new Vector3 (Random.Range (-0.5f, 0.5f), Random.Range (-0.65f, 0.65f), 0f);

			float oc_X = transform.position.x;
			float oc_Y = transform.position.y;
			
			// QuadA, QuadB and QuadC form a quadratic in x along the line of slope m = (oc_Y −
			// target.y)/(oc_X − target.x). The + root is the larger x because QuadA = 1 + m² is
			// positive, and Y is read off the same line. Example: a muzzle at (0, 2) and a target
			// at (3, 2) give QuadB = 0 and QuadC = −144, so x = 12 and the end point is (12, 2).
			float QuadA = 1 + (oc_Y - _newPoision .y)* (oc_Y - _newPoision .y)/( (oc_X - _newPoision .x)*(oc_X - _newPoision .x));
			float QuadB = (-2)*(oc_X+oc_X*(oc_Y - _newPoision .y)* (oc_Y - _newPoision .y)/( (oc_X - _newPoision .x)*(oc_X - _newPoision .x) ));
			float QuadC = oc_X * oc_X*(oc_Y - _newPoision .y)* (oc_Y - _newPoision .y)/ ( (oc_X - _newPoision .x)*(oc_X - _newPoision .x) ) - 12f *12f;
			float _newPoision_X = (-QuadB + Mathf.Sqrt(QuadB*QuadB - 4*QuadA*QuadC))/(2*QuadA);
			float _newPoision_Y = (oc_Y - _newPoision .y)/( oc_X - _newPoision .x)*_newPoision_X + (oc_Y - oc_X*(oc_Y - _newPoision .y)/( oc_X - _newPoision .x) );
			
			_newPoision = new Vector2 (_newPoision_X, _newPoision_Y);
		} else if (_name == "Player_Canon") {
			if (gameObject.name == "BulletCanon_laser(Clone)" || gameObject.name == "BulletCanon_tia_1(Clone)" || gameObject.name == "BulletCanon_lua(Clone)") {
				_newPoision = GameObject.Find ("Code").GetComponent <Gameplay_MainCode>().enemyPosition;
				
				float oc_X = transform.position.x;
				float oc_Y = transform.position.y;
				
				float QuadA = 1 + (oc_Y - _newPoision .y)* (oc_Y - _newPoision .y)/( (oc_X - _newPoision .x)*(oc_X - _newPoision .x));
				float QuadB = (-2)*(oc_X+oc_X*(oc_Y - _newPoision .y)* (oc_Y - _newPoision .y)/( (oc_X - _newPoision .x)*(oc_X - _newPoision .x) ));
				float QuadC = oc_X * oc_X*(oc_Y - _newPoision .y)* (oc_Y - _newPoision .y)/ ( (oc_X - _newPoision .x)*(oc_X - _newPoision .x) ) - 12f *12f;
				float _newPoision_X = (-QuadB + Mathf.Sqrt(QuadB*QuadB - 4*QuadA*QuadC))/(2*QuadA);
				float _newPoision_Y = (oc_Y - _newPoision .y)/( oc_X - _newPoision .x)*_newPoision_X + (oc_Y - oc_X*(oc_Y - _newPoision .y)/( oc_X - _newPoision .x) );
				
				_newPoision = new Vector2 (_newPoision_X, _newPoision_Y);
			} else if (gameObject.name == "BulletCanon_set(Clone)" || gameObject.name == "BulletCanon_tia_2(Clone)" || gameObject.name == "BulletCanon_db_1(Clone)" || gameObject.name == "BulletCanon_db_2(Clone)") {
				// These variants end on the enemy position itself; the set variant spawns its
				// explosion now rather than on arrival.
				_newPoision = GameObject.Find ("Code").GetComponent <Gameplay_MainCode>().enemyPosition;
				if (gameObject.name == "BulletCanon_set(Clone)") {
					Instantiate (_PreExploision, _newPoision, Quaternion.identity);
				}
			}else {
				_newPoision = GameObject.Find ("Code").GetComponent <Gameplay_MainCode>().enemyPosition;
				// The remaining canon variants get an aim marker at the target, which is removed
				// on arrival in Update.
				_hongtam = Instantiate (_targetCanon, (Vector2)_newPoision, Quaternion.identity);
			}
		} else if (_name == "Player_Exploision") {
			_newPoision = GameObject.Find ("Code").GetComponent <Gameplay_MainCode>().enemyPosition;
		}
	}
	// Update is called once per frame
	void Update () {
		Function_BulletMove ();
		
		// MoveTowards lands exactly on the target once it is within one step, so this Vector2 test
		// becomes true on that frame; z is ignored.
		if ((Vector2)transform.position == (Vector2)_newPoision) {
			if (_name == "Player_Canon") {
				if (gameObject.name == "BulletCanon_coi_cong_1(Clone)" || gameObject.name == "BulletCanon_coi_thang(Clone)" 
				  || gameObject.name == "BulletCanon_tia_2(Clone)"|| gameObject.name == "BulletCanon_db_1(Clone)"
				   || gameObject.name == "BulletCanon_db_2(Clone)") {
					Shake_Camera._shakeCameraLevel2 = true;
					Instantiate (_PreExploision, (Vector2)transform.position, Quaternion.identity);
				} 
				if (gameObject.name == "BulletCanon_laser(Clone)" || gameObject.name == "BulletCanon_lua(Clone)" || gameObject.name == "BulletCanon_tia_1(Clone)") {
					Destroy (gameObject);
				}
				try {
					// _hongtam is assigned only in the last canon branch of Function_GetPosition,
					// and the empty catch drops any exception from this call.
					Destroy (_hongtam);
				} catch {}
			} 
			Destroy (gameObject);
		}
	}
	void Function_BulletMove () {
		
		if (_name == "Player_Gun") {
			transform.position = Vector3.MoveTowards (transform.position,_newPoision, _speed * Time.deltaTime);
		} else if (_name == "Player_Canon") {
			if (gameObject.name == "BulletCanon_coi_cong_1(Clone)"|| gameObject.name == "BulletCanon_coi_thang(Clone)") {
				// The last slot is rewritten with _newPoision every frame, so the final leg always
				// ends on the end point.
				List_pathCanon.RemoveAt (List_pathCanon.Count-1);
				List_pathCanon.Add (_newPoision);
				transform.position = Vector3.MoveTowards ((Vector2)transform.position, List_pathCanon [_indexPath], _speed * Time.deltaTime);
				
				if ((Vector2)transform.position == List_pathCanon [_indexPath]) {
					try {
						// Faces the next leg using Atan of its slope, converted to degrees with
						// 3.14 as pi, minus 90. At the last entry, index + 1 is out of range, and
						// the catch leaves the rotation unchanged.
						float _angle = -90 + (Mathf.Atan(( List_pathCanon [_indexPath + 1].y - List_pathCanon [_indexPath].y)/( List_pathCanon [_indexPath + 1].x - List_pathCanon [_indexPath].x))*180/3.14f);
						if (_angle > 300) {
							_angle = 350 - _angle;
						}
						transform.eulerAngles = new Vector3 (0f, 0f, _angle);
					} catch {}
					_indexPath++;
				}
			} else if (_newPoision.x <= 1.5f) {
				// Targets at x ≤ 1.5 are approached at double speed.
				transform.position = Vector3.MoveTowards (transform.position,_newPoision, 2*_speed * Time.deltaTime);
			} else {
				transform.position = Vector3.MoveTowards (transform.position,_newPoision, _speed * Time.deltaTime);
			}
		}
	}
	
}
