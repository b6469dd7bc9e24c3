using UnityEngine;

public class TimeLifeGo : MonoBehaviour {
	public float _timeLife;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Counts down in scaled time, so a paused game also pauses the lifetime.
        _timeLife = _timeLife - Time.deltaTime;
        if (_timeLife <= 0)
        {
            Destroy(gameObject);
        }
	}
}
