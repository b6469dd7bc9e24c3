using UnityEngine;

public class Text_NewChap : MonoBehaviour {

	public UnityEngine.UI.Text text_Title;
	public UnityEngine.UI.Text text_chapter;
	public UnityEngine.UI.Text text_Back;
	// Use this for initialization
	void Start () {

		// Height-based and set once in Start: at 1080 high this gives 36, then 21 and 30 for the
		// next two.
		text_Title.fontSize = Screen.height/30;
		text_chapter.fontSize=Screen.height/50;
		text_Back.fontSize=Screen.height/35;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
