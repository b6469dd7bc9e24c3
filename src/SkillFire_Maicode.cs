/*
 * When this effect is destroyed, it decrements _hesoFire on its parent. The six Zombie_Boss clone
 * names use ZombieBoss_maincode, and any other parent uses Zombie_mainCode, so the parent must
 * still exist and carry the matching component.
 */
using UnityEngine;

public class SkillFire_Maicode : MonoBehaviour {

    void OnDestroy()
    {
        if (transform.parent.name == "Zombie_Boss_1(Clone)" || transform.parent.name == "Zombie_Boss_2(Clone)" || transform.parent.name == "Zombie_Boss_3(Clone)" || transform.parent.name == "Zombie_Boss_4(Clone)" || transform.parent.name == "Zombie_Boss_5(Clone)" || transform.parent.name == "Zombie_Boss_6(Clone)")
            transform.parent.GetComponent<ZombieBoss_maincode>()._hesoFire = transform.parent.GetComponent<ZombieBoss_maincode>()._hesoFire - 1;
        else
            transform.parent.GetComponent<Zombie_mainCode>()._hesoFire = transform.parent.GetComponent<Zombie_mainCode>()._hesoFire - 1;
    }
}
