using UnityEngine;

public class TimeLife_Hide : MonoBehaviour {
	public float _time;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        _time = _time - Time.deltaTime;
        // Resets to 2 seconds before hiding, so the next activation stays visible for 2 seconds
        // whatever the inspector value was.
        if (_time <= 0)
        {
            _time = 2;
            gameObject.SetActive(false);
        }
	}
}
