/*
 * Public methods that either destroy this GameObject or only deactivate it.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
    public void Function_Destroy ()
    {
        Destroy(gameObject);
    }

    public void Function_HideGameObject()
    {
        gameObject.SetActive(false);
    }
}
