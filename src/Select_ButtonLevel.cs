/*
 * Handles a level button press. It always stores LevelID in Selec_Level._levelGameplay, even when
 * refused, then opens the Shop scene if the level is 1 or the previous level has stars; otherwise
 * it plays a refusal sound.
 */
using UnityEngine;

public class Select_ButtonLevel : MonoBehaviour {
    public float LevelID;

    public void Function_LoadGameplay()
    {
        Selec_Level._levelGameplay = LevelID;
       if(LevelID == 1)
        {
            GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Sound_ButtonNext);
            Application.LoadLevel("Shop");
        }
        else
        {
            // LevelID - 2 is the previous level's slot in List_Star, so level 5 reads
            // List_Star[3], the stars of level 4.
            int _starScore = GameObject.Find("Code").GetComponent<Selec_Level>().List_Star[(int)LevelID - 2];
            if (_starScore > 0)
            {
                GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Sound_ButtonNext);
                Application.LoadLevel("Shop");
            }
            else
            {
                GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().SoundXit);
            }
        }
   
    }
}
