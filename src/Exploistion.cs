/*
 * Plays its clip once at start through the shared A_Sound object and silently ignores any failure.
 */
using UnityEngine;

public class Exploistion : MonoBehaviour
{
    // Variable
    public AudioClip _soundEff_Exploition;

    // Use this for initialization
    void Start()
    {
        try
        {
            GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(_soundEff_Exploition);
        }
        catch
        {

        }
    }
}
