/*
 * On destruction, decrements _hesoKhoiDoc on the parent's ZombieBoss_maincode and Zombie_mainCode,
 * never below zero. Each attempt has its own empty catch, so a missing parent or component is
 * skipped silently.
 */
using UnityEngine;

public class SkillKhoiDoc : MonoBehaviour {

    void OnDestroy()
    {
        try
        {
            if (transform.parent.GetComponent<ZombieBoss_maincode>()._hesoKhoiDoc > 0)
                transform.parent.GetComponent<ZombieBoss_maincode>()._hesoKhoiDoc = transform.parent.GetComponent<ZombieBoss_maincode>()._hesoKhoiDoc - 1;
        }
        catch { }

        try
        {
            if (transform.parent.GetComponent<Zombie_mainCode>()._hesoKhoiDoc > 0)
                transform.parent.GetComponent<Zombie_mainCode>()._hesoKhoiDoc = transform.parent.GetComponent<Zombie_mainCode>()._hesoKhoiDoc - 1;
        }
        catch { }
    }
}
