/*
 * Menu scene controller: shows an interstitial ad on start, and its handlers play the next-button
 * sound before loading a scene, or open a URL.
 */
using UnityEngine;

public class Menu_MainCode : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GoogleAdmobMainCode.Instance.ShowInterstitial ();
	}
	
	public void Function_OpenScene (string _name) {
		GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Function_PlaySound (GameObject.Find ("A_Sound(Clone)").GetComponent <Audio_MainCode>().Sound_ButtonNext);
		Application.LoadLevel (_name);
	}
	public void Function_OpenLink (string _url) {
		Application.OpenURL (_url);
	}
}
