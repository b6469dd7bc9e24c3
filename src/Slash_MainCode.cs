/*
 * Loads the scene named Menu when Function_OpenScene is called.
 */
using UnityEngine;

public class Slash_MainCode : MonoBehaviour {

	public void Function_OpenScene () {
		Application.LoadLevel("Menu");

	}
}
