/*
 * Resets the static Gameplay_MainCode._BomNo flag, then destroys this GameObject.
 */
using UnityEngine;

public class DestroyGO : MonoBehaviour
{
    public void Function_Destroy ()
    {
        Gameplay_MainCode._BomNo = false;
        Destroy(gameObject);
    }
}
