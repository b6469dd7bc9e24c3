/*
 * Runs the chapter map screen. On Start it reads the map-selection XML, decrypts each entry with
 * the key "map" plus its index, shows entries that read "open" as unlocked chapters, and counts
 * them for a summary line. Function_OpenScene rereads the XML and loads a level-select scene only
 * when that chapter's entry decrypts to "open"; otherwise it shows the unlock panel.
 * Function_SetNameWorld stores the world name that Selec_Level branches on in its Start. Update
 * keeps a page-dot sprite in step with the scrollbar and handles the back key.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using UnityEngine.SceneManagement;

public class Select_Map_MainCode : MonoBehaviour
{
    /// <summary>
    /// Number of entries found open so far, shown in the summary text.
    /// </summary>
    float fNumUnlockChap;
    public GameObject obj_ScreenUnlock;
    /// <summary>
    /// Zero-based chapter index last chosen in Function_OpenScene, also the number in its decrypt
    /// key.
    /// </summary>
    public static int _nutMap;
    XmlNode Nut_Map;
    public static string _nameWorld = "World1";

    int _numBar;
    public Sprite[] _barDot = new Sprite[3];

    public static string _nameSceneLevel = "Select_Level_1";
    void Start()
    {
        // The group is sized from screen height, e.g. a height of 1080 gives a width of 4860.
        GameObject.Find("MapGroup").GetComponent<RectTransform>().sizeDelta = new Vector2(4.5f * Screen.height, 0.02f * Screen.width);
        XmlDocument xmlDoc = new XmlDocument(); // xmlDoc is the new xml document.
        xmlDoc.Load(ModuleClass._pathXml_MapSelection);
        XmlElement root = xmlDoc.DocumentElement;
        for (int i = 0; i <= root.ChildNodes.Count - 1; i++)
        {
            XmlNode currNode = root.ChildNodes[i];
            // The index is zero-based, so the first entry uses key "map0" and drives Image_Map_1.
            string statusMap = ClassEnCryptDecrypt.Function_DecryptWithKEY(currNode.InnerText, "map" + i);
            if (statusMap == "open")
            {
                // Unlocked look: lock icon made transparent, map shown at full colour, animation
                // on, Here marker visible.
                GameObject.Find("Image_Map_" + (i + 1)).transform.Find("Image_lock").GetComponent<Image>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Image_Map_" + (i + 1)).GetComponent<Image>().color = Color.white;
                GameObject.Find("Image_Map_" + (i + 1)).GetComponent<Animator>().enabled = true;
                GameObject.Find("Image_Map_" + (i + 1)).transform.Find("Image_Here").GetComponent<Image>().color = Color.white;
                // Takes the animation and Here marker off the previous chapter, so only the last
                // open chapter keeps them. For i = 0 there is no Image_Map_0, and the resulting
                // exception is swallowed.
                try
                {
                    GameObject.Find("Image_Map_" + i).GetComponent<Animator>().enabled = false;
                    GameObject.Find("Image_Map_" + i).transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                    GameObject.Find("Image_Map_" + i).transform.Find("Image_Here").GetComponent<Image>().color = new Color(1, 1, 1, 0);
                }
                catch
                {

                }
                fNumUnlockChap++;
                // Rewritten for each open entry, so the final text shows the total.
                GameObject.Find("Text_NumUnlock").GetComponent<Text>().text = "You unlocked " + fNumUnlockChap + " / 6 chapters!";


            }
            else
            {
                // Locked chapters are only shrunk to 0.8 scale.
                GameObject.Find("Image_Map_" + (i + 1)).transform.localScale = new Vector3(0.8f, 0.8f, 1f);                
            }

        }
    }
    void Update()
    {
        Function_ShowBar();
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Function_OpenScene("Menu");
        }
    }
    public void Function_OpenScene(string _name)
    {
        if (_name == "Menu")
        {
            GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Sound_ButtonBack);
            Application.LoadLevel("Menu");
        }
        else
        {
            XmlDocument xmlDoc = new XmlDocument(); // xmlDoc is the new xml document.
            xmlDoc.Load(ModuleClass._pathXml_MapSelection);
            XmlElement root = xmlDoc.DocumentElement;
            // A name outside these cases keeps Nut_Map from an earlier call, or leaves it null on
            // the first call, and the check below then throws.
            switch (_name)
            {
                case "Select_Level_1":
                    Nut_Map = root.ChildNodes[0];
                    _nutMap = 0;
                    break;
                case "Select_Level_2":
                    _nutMap = 1;
                    Nut_Map = root.ChildNodes[1];
                    break;
                case "Select_Level_3":
                    Nut_Map = root.ChildNodes[2];
                    _nutMap = 2;
                    break;
                case "Select_Level_4":
                    Nut_Map = root.ChildNodes[3];
                    _nutMap = 3;
                    break;
                case "Select_Level_5":
                    Nut_Map = root.ChildNodes[4];
                    _nutMap = 4;
                    break;
                case "Select_Level_6":
                    Nut_Map = root.ChildNodes[5];
                    _nutMap = 5;
                    break;
            }

            // The lock state is read fresh from the file at click time, with the same key scheme
            // as Start.
            if (ClassEnCryptDecrypt.Function_DecryptWithKEY(Nut_Map.InnerText, "map" + _nutMap) == "open")
            {
                GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Sound_ButtonNext);
                Application.LoadLevel(_name);

            }
            else
            {
                GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().SoundXit);
                // The panel is activated before its text is looked up, because GameObject.Find
                // only returns active objects.
                obj_ScreenUnlock.SetActive(true);
                GameObject.Find("Text_Content").GetComponent<Text>().text = "You must complete the previous chapters or unlock now?";
            }

        }


    }

    public void Function_MapNeedUnlock(int _map)
    {

    }

    public void Function_OpenLink(string _url)
    {
        Application.OpenURL(_url);
    }

    public void Function_SetNameWorld(string _name)
    {
        _nameWorld = _name;
    }

    public void Function_HideScreen(GameObject _screen)
    {
        _screen.SetActive(false);
    }

    void Function_ShowBar()
    {
        // The scrollbar value (0 to 1) is scaled by ten and truncated, so 0.45 gives 4 and sprite
        // 1. Results 1, 3, 5, 7, 9 and 10 match no branch and leave the sprite unchanged.
        _numBar = (int)(GameObject.Find("Scrollbar").GetComponent<Scrollbar>().value * 10);
        if(_numBar == 0 || _numBar == 2)
        {
            GameObject.Find("Image_bar").GetComponent<Image>().sprite = _barDot[0];
        }
        else if(_numBar == 4 || _numBar == 6)
        {
            GameObject.Find("Image_bar").GetComponent<Image>().sprite = _barDot[1];
        }
        else if(_numBar == 8)
        {
            GameObject.Find("Image_bar").GetComponent<Image>().sprite = _barDot[2];
        }
    }
}
