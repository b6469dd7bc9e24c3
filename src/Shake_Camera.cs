/*
 * Shakes the main camera when another script sets one of four static flags. Each flag starts one
 * iTween shake and clears itself, so setting a flag once produces exactly one shake.
 */
using UnityEngine;

public class Shake_Camera : MonoBehaviour {
    public static bool _shakeCameraLevel1 = false, _shakeCameraLevel2, _shakeCameraLevel3, _shakeCameraLevel4; 
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Flags are checked in order 1 to 4, and only one shake starts per frame; any other set
        // flags stay set and run on later frames.
        if (_shakeCameraLevel1)
        {
            iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("x", 0.3f, "y", 0.5f, "time", 2.5f));
            _shakeCameraLevel1 = false;
        }
        else if (_shakeCameraLevel2)
        {
            iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("x", 0.07f, "y", 0.07f, "time", 1f));
            _shakeCameraLevel2 = false;
        }
        else if (_shakeCameraLevel3)
        {
            iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("x", 0.05f, "y", 0.05f, "time", 0.5f));
            _shakeCameraLevel3 = false;
        }
        else if (_shakeCameraLevel4)
        {
            iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("x", 0.05f, "y", 0.05f, "time", 0.2f));
            _shakeCameraLevel4 = false;
        }
	}
}
