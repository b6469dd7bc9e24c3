using UnityEngine;

public class Eff_Main : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        // Order 11 draws the particles above renderers with a lower order in the same sorting
        // layer.
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 11;
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
