using UnityEngine;

public class PS_orderlayer : MonoBehaviour {
    public int orderLayer = 1;
	// Use this for initialization
	void Start () {
        // Draw order is read once at start; later changes to orderLayer have no effect.
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = orderLayer;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
