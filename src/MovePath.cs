/*
 * Flies a thrown explosive along an iTween path to the current enemy position, then spawns a mine
 * there and removes itself. Start rewrites the path's last node before starting a one-second
 * linear tween. Update waits for exact arrival, clears Gameplay_MainCode._BomNo and plays a sound
 * chosen by the clone's name. For the BulletEx_3 clone, OnDestroy replaces any existing IceScreen
 * overlay with a new one.
 */
using UnityEngine;

public class MovePath : MonoBehaviour {
	public GameObject _preMine;
    private Vector2 _newPoision;

	void Start () 
    {
        _newPoision = GameObject.Find("Code").GetComponent<Gameplay_MainCode>().enemyPosition;
        // Overwriting the last node makes the path on PathExploision end at the target; this has
        // to happen before the tween starts.
        GameObject.Find("PathExploision").GetComponent<iTweenPath>().nodes[GameObject.Find("PathExploision").GetComponent<iTweenPath>().nodeCount - 1] = _newPoision;
        iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("BoomMine"), "time", 1, "easetype", iTween.EaseType.linear));
	}
	
	void Update ()
    {
        // Arrival is detected by exact equality in x and y, so the object stays until the tween
        // reaches the path's final node.
        if ((Vector2)transform.position == _newPoision)
        {
            Instantiate(_preMine, new Vector3(_newPoision.x,_newPoision.y,_newPoision.y), Quaternion.identity);
            Gameplay_MainCode._BomNo = false;
            if (gameObject.name == "BulletEx_2(Clone)")
                GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._BottleBroken);
            else if (gameObject.name == "BulletEx_1(Clone)")
                GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._Beep);
            else if (gameObject.name == "BulletEx_3(Clone)")
                GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._IceBoken);

            Destroy(gameObject);
        }
	}

    void OnDestroy()
    {
        if(gameObject.name == "BulletEx_3(Clone)")
        {
            if (GameObject.Find("IceScreen(Clone)") == null)
                Instantiate(Resources.Load<GameObject>("7_Prefab/IceScreen"), Vector3.zero, Quaternion.identity);
            else
            {
                // Destroy is deferred to the end of the frame, so the old overlay and the new one
                // both exist until then.
                Destroy(GameObject.Find("IceScreen(Clone)"));
                Instantiate(Resources.Load<GameObject>("7_Prefab/IceScreen"), Vector3.zero, Quaternion.identity);
            }
        }
    }
}
