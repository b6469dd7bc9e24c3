/*
 * Drops a bomb from 20 units above the enemy position read from Gameplay_MainCode and marks the
 * landing spot with a target object. On arrival it removes the marker, shakes the camera, spawns
 * flash, smoke and explosion, then destroys itself.
 */
using UnityEngine;

public class BoomHatNhan : MonoBehaviour {
	public GameObject _prExploision;
	public GameObject _preWhiteBoomHN;
	public GameObject _preSmock;
	public GameObject obj_HongTam;
	public Vector3 _Poision;
	public float _speed;
	private GameObject _hongtam;
	public AudioClip Sound_Out;
	// Use this for initialization
	void Start () {
		GameObject.Find ("A_Sound(Clone)").GetComponent <AudioSource>().PlayOneShot (Sound_Out);
		// The Vector2 cast sets z to 0, and MoveTowards in Update also returns a Vector2, so the
		// equality test compares two points on the z = 0 plane.
		_Poision = (Vector2)GameObject.Find ("Code").GetComponent <Gameplay_MainCode>().enemyPosition;
		transform.position = _Poision + new Vector3 (0f, 20, 0f);
		_hongtam = Instantiate (obj_HongTam, _Poision, Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector2.MoveTowards (transform.position, _Poision, _speed * Time.deltaTime);
		if (transform.position == _Poision) {
			Destroy (_hongtam);
			Shake_Camera._shakeCameraLevel1 = true;
			Instantiate (_preWhiteBoomHN, Vector2.zero, Quaternion.identity);
			Instantiate (_preSmock, transform.position - new Vector3 (0f, 0f, 0.1f), Quaternion.Euler (new Vector3 (-90f, 0f, 0f)));
			Instantiate (_prExploision, (Vector2)transform.position, Quaternion.identity);
			Destroy (gameObject);
		}
	}
	
}
