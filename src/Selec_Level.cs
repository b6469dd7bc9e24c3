/*
 * Builds the level-select grid for the world chosen on the map screen. It numbers the 21 Level_
 * buttons, then reads that world's per-level star counts from an XML file whose entries are
 * decrypted with the file path plus the entry index as key. It then paints each button by its star
 * count. Painting stops at the first level with zero stars and puts the ChooseLevel marker there.
 * List_Star is public and Select_ButtonLevel reads it to decide whether a level can be opened, and
 * the static fields hold the map name and the picked level for other scripts.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Xml;


public class Selec_Level : MonoBehaviour
{
    /// <summary>
    /// Star count per level in XML order, so index 0 is level 1. Start clears it before loading,
    /// because a serialized public list can already hold entries.
    /// </summary>
    public List<int> List_Star = new List<int>();
    public static string _nameMapLevel = "Map_1_Level";

    float _numStar;
    float _numTotalStar;
    /// <summary>
    /// Index n is used for a level with n stars (1 to 3); index 4 marks the first level with zero
    /// stars.
    /// </summary>
    public Sprite[] _spriteStar = new Sprite[5];

    public Color _color;

    public static float _levelGameplay;
    public static int _quangCao = 0;
    void Start()
    {
        try
        {
            Time.timeScale = 1;
        }
        catch
        {

        }
        // Font sizes scale with screen height using integer division, e.g. a height of 1080 gives
        // 30 for the title and 24 for the star text.
        GameObject.Find("Text_Title").GetComponent<Text>().fontSize = Screen.height / 35;
        GameObject.Find("Text_Star").GetComponent<Text>().fontSize = Screen.height / 45;
        Select_Map_MainCode._nameSceneLevel = Application.loadedLevelName;
        List_Star.Clear();       
        Function_SetNumOfLevel();
        // If _nameWorld matches no branch, List_Star stays empty and Function_LoadStar throws on
        // its first index.
        if (Select_Map_MainCode._nameWorld == "World1")
        {
            Function_GetStarLevel(ModuleClass._pathXml_MapLevel_1);
            _nameMapLevel = "Map_1_Level";
        }
        else if (Select_Map_MainCode._nameWorld == "World2")
        {
            Function_GetStarLevel(ModuleClass._pathXml_MapLevel_2);
            _nameMapLevel = "Map_2_Level";
        }
        else if (Select_Map_MainCode._nameWorld == "World3")
        {
            Function_GetStarLevel(ModuleClass._pathXml_MapLevel_3);
            _nameMapLevel = "Map_3_Level";
        }
        else if (Select_Map_MainCode._nameWorld == "World4")
        {
            Function_GetStarLevel(ModuleClass._pathXml_MapLevel_4);
            _nameMapLevel = "Map_4_Level";
        }
        else if (Select_Map_MainCode._nameWorld == "World5")
        {
            Function_GetStarLevel(ModuleClass._pathXml_MapLevel_5);
            _nameMapLevel = "Map_5_Level";
        }
        else if (Select_Map_MainCode._nameWorld == "World6")
        {
            Function_GetStarLevel(ModuleClass._pathXml_MapLevel_6);
            _nameMapLevel = "Map_6_Level";
        }
       
        Function_LoadStar();



    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Function_OpenScene("Select_Map");
        }
    }

    /// <summary>
    /// Expects scene objects Level_1 to Level_21, each with a Text child and a Select_ButtonLevel.
    /// LevelID tells each button which level it opens.
    /// </summary>
    void Function_SetNumOfLevel()
    {
        for(int i = 1; i <= 21; i++)
        {
            GameObject.Find("Level_" + i).GetComponentInChildren<Text>().text = "" + i;
            GameObject.Find("Level_" + i).GetComponentInChildren<Text>().fontSize = Screen.height / 50;
            GameObject.Find("Level_" + i).GetComponent<Select_ButtonLevel>().LevelID = i;
        }
    }
    /// <summary>
    /// Each child node's text is decrypted with the key _link plus its zero-based index, so the
    /// fourth node uses _link + "3". It is parsed as an int and appended in document order; a
    /// non-numeric result makes int.Parse throw.
    /// </summary>
    void Function_GetStarLevel(string _link)
    {
        XmlDocument xmlDoc = new XmlDocument(); // xmlDoc is the new xml document.
        xmlDoc.Load(_link);
        XmlElement root = xmlDoc.DocumentElement;
        for (int i = 0; i <= root.ChildNodes.Count - 1; i++)
        {
            XmlNode currNode = root.ChildNodes[i];
            List_Star.Add(int.Parse(ClassEnCryptDecrypt.Function_DecryptWithKEY(currNode.InnerText, _link + i)));
        }
    }

    /// <summary>
    /// _numStar sums the stars, and _numTotalStar counts the levels visited, including the first
    /// zero-star level where the loop breaks. Buttons after that level keep their prefab look.
    /// </summary>
    void Function_LoadStar()
    {       
        for (int i = 1; i <= 21; i++)
        {
            int _star = List_Star[i - 1];
            _numStar = _numStar + _star;
            _numTotalStar = _numTotalStar + 1;
            // The first level with zero stars is the next one to play: the marker moves onto it
            // and its number is hidden.
            if (_star == 0)
            {
                GameObject.Find("ChooseLevel").GetComponent<Transform>().position =
                       GameObject.Find("Level_" + i).GetComponent<Transform>().position;
                GameObject.Find("Level_" + i).GetComponent<Image>().sprite = _spriteStar[4];
                GameObject.Find("Level_" + i).GetComponentInChildren<Text>().text = string.Empty;
                break;
            }
            else if (_star == 1)
            {
                GameObject.Find("Level_" + i).GetComponent<Image>().sprite = _spriteStar[1];
                GameObject.Find("Level_" + i).GetComponentInChildren<Text>().color = _color;
            }
            else if (_star == 2)
            {
                GameObject.Find("Level_" + i).GetComponent<Image>().sprite = _spriteStar[2];
                GameObject.Find("Level_" + i).GetComponentInChildren<Text>().color = _color;
            }
            else if (_star == 3)
            {
                GameObject.Find("Level_" + i).GetComponent<Image>().sprite = _spriteStar[3];
                GameObject.Find("Level_" + i).GetComponentInChildren<Text>().color = _color;
            }
           
            // Reached only when level 20 did not break the loop, that is, when its count is
            // nonzero.
            if(i == 20)
            {
                GameObject.Find("Image_Boss").GetComponent<Image>().color = Color.white;
            }
            // When all 21 levels have stars, the marker rests on the last level.
            if(i == 21)
            {
                GameObject.Find("ChooseLevel").GetComponent<Transform>().position =
                       GameObject.Find("Level_" + i).GetComponent<Transform>().position;
            }          
        }
        // The maximum shown subtracts the zero-star level the loop stopped on. For example, if
        // levels 1 to 5 have 10 stars and level 6 has none, the count is 6 and the text reads
        // 10/15; with all 21 played the maximum is 63.
        if(_numTotalStar == 21 && List_Star[20] != 0)
        {
            GameObject.Find("Text_Star").GetComponent<Text>().text = _numStar + "/" + (_numTotalStar*3);
        }
        else
        {
            GameObject.Find("Text_Star").GetComponent<Text>().text = _numStar + "/" + ((_numTotalStar-1) * 3);
        }

    }
    /// <summary>
    /// Only the Select_Map target plays the back sound, and it needs an A_Sound(Clone) object in
    /// the scene.
    /// </summary>
    public void Function_OpenScene(string _name)
    {
        if (_name == "Select_Map")
        {
            GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Sound_ButtonBack);
        }
        Application.LoadLevel(_name);
    }

}
