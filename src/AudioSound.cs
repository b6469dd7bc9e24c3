using UnityEngine;

public class AudioSound : MonoBehaviour {
	public AudioClip _soundTrack;
	// Use this for initialization
	void Start () {
		// Only the music instance starts the soundtrack. Other clones carrying this script stay
		// silent.
		if (this.gameObject.name == "Music(Clone)") {
			GetComponent <AudioSource>().clip = _soundTrack;
			GetComponent <AudioSource>().Play ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
