/*
 * Tracks the defense's remaining strength during a level and drives its health bar, label, damage
 * sprites and red overlay. It also decides whether the level is won or lost. Start loads the
 * strength of the equipped defense from the shop data. Each frame, Update compares the kill count
 * with Gameplay_MainCode._totalZombie and schedules the end screens with Invoke. The win path runs
 * a timed chain of result labels and stars, pays the level reward and saves the star count. Update
 * queues that chain again on every frame the win holds, so one-shot flags stop it, its sound and
 * its save from repeating.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;


public class Defense_MainCode : MonoBehaviour
{
    // Variable
    public float _powerStrong = 10000;
    /// <summary>
    /// Holds the starting strength from Start. The thresholds and labels below read
    /// _maxPowerStrong, which gets the same value.
    /// </summary>
    public float _powerStrongMax;
    /// <summary>
    /// Index 0 shows below 80% strength, and index 1 shows at or below 30%.
    /// </summary>
    public Sprite[] _spriteDefense = new Sprite[2];
    /// <summary>
    /// This field is static, so other code shares it. Any value above zero keeps the red overlay on
    /// screen, and zero or less removes it.
    /// </summary>
    public static float _zombieTouchDefense = 0;
    /// <summary>
    /// Compared for exact equality with the level's zombie total to detect a win.
    /// </summary>
    public float _zombieBeKilled;
    private float _maxPowerStrong;
    /// <summary>
    /// Cleared after the first win-screen run so that later queued calls do nothing.
    /// </summary>
    private bool _showTextWin = true;
    /// <summary>
    /// The win and lose paths share this flag, so the end sound plays at most once.
    /// </summary>
    private bool _allowSoundWinLose = true;
    /// <summary>
    /// Function_SaveStar clears this flag, so stars are written at most once per level.
    /// </summary>
    private bool _allowSave = true;
    private float _oldCoid;
    /// <summary>
    /// Holds 1 to 3. It is set in Function_CallScreenWin and read by the star scheduling and by
    /// Function_SaveStar.
    /// </summary>
    private int _star;
    // Use this for initialization
    void Start()
    {

        // set defenese
        Debug.Log("Selec_Level._levelGameplay " + Selec_Level._levelGameplay);
        _oldCoid = Shop_MainCode._CoinOfUser;
        // The key uses the selected defense number minus one, so DuocSuDung_Defense 2 reads
        // "Power_1". This line always replaces the field initializer, and int.Parse throws if the
        // stored text is not a whole number.
        _powerStrong = (int.Parse(Shop_MainCode.Dic_Weapon_Defense["Power_" + (Shop_Track_MainCode.DuocSuDung_Defense - 1).ToString()]));
        _powerStrongMax = _powerStrong;

        // set show number defend
        GameObject.Find("TextDefense").GetComponent<Text>().text = _powerStrong.ToString() + "/" + _powerStrong.ToString();

        // set slider blood
        GameObject.Find("Slider_Blood").GetComponent<Slider>().maxValue = _powerStrong;
        GameObject.Find("Slider_Blood").GetComponent<Slider>().value = _powerStrong;
        // Stays fixed from here on and is the base for every percentage check below.
        _maxPowerStrong = _powerStrong;

    }

    // Update is called once per frame
    void Update()
    {
        


        // update slider
        GameObject.Find("Slider_Blood").GetComponent<Slider>().value = _powerStrong;


        // update show number defend

        if (_powerStrong >= 0)
        {
            // The cast truncates, so 742.6 of 1000 shows as "742/1000".
            GameObject.Find("TextDefense").GetComponent<Text>().text = ((int)_powerStrong).ToString() + "/" + _maxPowerStrong.ToString();
        }
        else
        {
            // Strength below zero shows as 0 rather than as a negative number.
            GameObject.Find("TextDefense").GetComponent<Text>().text = "0 /" + _maxPowerStrong.ToString();
        }

        // call screen wind
        if (_zombieBeKilled == GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._totalZombie && _powerStrong >= 0)
        {
            // A win needs every zombie killed while strength is still zero or more, so exactly 0
            // still wins. This branch runs on each frame the condition holds and queues a fresh
            // set of Invoke calls every time.
            GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._ShowScreen = true;
            Invoke("Function_CallScreenWin", 2);


            // set timeScale = 0

            if (Selec_Level._levelGameplay == 21)
            {
                // Invoke delays count scaled time. Freezing after 8 s, or 11 s on level 21, lets
                // the win chain finish first, since its last star comes 5 s after the first
                // trigger (2 s plus 3 s).
                Invoke("Function_TimeScale", 11);
            }
            else
            {
                Invoke("Function_TimeScale", 8);
            }



        }
        else if (_zombieBeKilled < GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._totalZombie && _powerStrong < 0)
        {
            // A loss needs strength below zero with zombies still left. If the kill count ever
            // passes the total, neither branch runs.
            GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._ShowScreen = true;
            Invoke("Function_CallScreenLose", 1);
            Invoke("Function_TimeScale", 3.5f);


        }



        // change image defense
        if (_powerStrong < _maxPowerStrong * 0.8f && _powerStrong > _maxPowerStrong * 0.3f)
        {
            // From 30% to 80% of the start strength, both ends excluded (300 to 800 of 1000), the
            // first damaged sprite shows. At 80% or more this code sets no sprite, so the current
            // one stays.
            GetComponent<SpriteRenderer>().sprite = _spriteDefense[0];
        }
        else if (_powerStrong <= _maxPowerStrong * 0.3f)
        {
            // At or below 30%, negative strength included, the second sprite shows.
            GetComponent<SpriteRenderer>().sprite = _spriteDefense[1];
        }

        if (_zombieTouchDefense > 0)
        {

          
            // Instantiate adds a (Clone) suffix to the copy's name, so this lookup finds an
            // existing overlay and keeps it to one.
            if (!GameObject.Find("RedScreen(Clone)"))
            {
                // The overlay is loaded from a Resources folder path and placed at the world
                // origin.
                Instantiate(Resources.Load<GameObject>("7_Prefab/RedScreen"), Vector3.zero, Quaternion.identity);
            }

        }

        else 
        {
            if (GameObject.Find("RedScreen(Clone)"))
            {
                // The overlay is removed as soon as the shared touch count drops to zero or below.
                Destroy(GameObject.Find("RedScreen(Clone)"));
            }
        }


    }


    private void Function_TimeScale()
    {
        // Stopping time also stops every Invoke still pending, because those delays count scaled
        // time.
        Time.timeScale = 0;
    }

    private void Function_CallScreenWin()
    {

        // Only the first call does any work, and later calls queued by Update pass straight
        // through.
        if (_showTextWin)
        {

            if (_allowSoundWinLose)
            {
                GameObject.Find("A_Music(Clone)").GetComponent<AudioSource>().Stop();
                GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundWin);
        
                _allowSoundWinLose = false;
            }
                GameObject.Find("Code").GetComponent<Gameplay_Button>().Function_OpenScreen(GameObject.Find("Code").GetComponent<Gameplay_Button>()._screenWin);

            // stars
            if (_powerStrong > _maxPowerStrong * 0.8f)
            {
                // These thresholds match the sprite ones. With a max of 1000, 850 gives 3 stars,
                // exactly 800 gives 2, 300 gives 2 and 250 gives 1.
                _star = 3;

            }
            else if (_powerStrong < 0.3f * _maxPowerStrong)
            {
                _star = 1;

            }
            else
            {
                _star = 2;
            }



            // save star
            if (_allowSave)
            {
                // Runs before _showTextWin is cleared. If loading or parsing a save file throws,
                // the rest of this method is skipped and both flags stay set, so the next queued
                // call tries again.
                Function_SaveStar();
            }
          
            // text winscreen
            Invoke("Function_Text_Level", 0.5f);
            // After the level label at 0.5 s, the labels appear 0.3 s apart: blood, zombies,
            // bonus, then money. The total comes at 2 s and also pays the reward.
            Invoke("Function_Text_Blood", 0.8f);
            Invoke("Function_Text_TotalZombie", 1.1f);
            Invoke("Function_Text_Bonus", 1.4f);
            Invoke("Function_Text_Money", 1.7f);

         

            Invoke("Function_Text_TotalMoney", 2);


            // The first star always shows. _star decides whether the second and third are
            // scheduled.
            Invoke("Function_ShowStar_1", 2.3f);
            if (_star >= 2) Invoke("Function_ShowStar_2", 2.6f);

            if (_star == 3) Invoke("Function_ShowStar_3", 3f);


            _showTextWin = false;
        }
    }

    /// <summary>
    /// Shows "world - level", so World3 level 7 gives "3 - 7". An unknown world name leaves the
    /// text unchanged but still plays the sound and starts the animation.
    /// </summary>
    private void Function_Text_Level()
    {

        GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soungHit);
        // Like every label step, this first plays the hit sound and enables that label's Animator.
        GameObject.Find("Text_Level").GetComponent<Animator>().enabled = true;
        switch (Select_Map_MainCode._nameWorld)
        {
            case "World1":
                GameObject.Find("Text_Level").GetComponent<Text>().text = "1" + " - " + Selec_Level._levelGameplay;
                break;
            case "World2":
                GameObject.Find("Text_Level").GetComponent<Text>().text = "2" + " - " + Selec_Level._levelGameplay;
                break;
            case "World3":
                GameObject.Find("Text_Level").GetComponent<Text>().text = "3" + " - " + Selec_Level._levelGameplay;
                break;
            case "World4":
                GameObject.Find("Text_Level").GetComponent<Text>().text = "4" + " - " + Selec_Level._levelGameplay;
                break;
            case "World5":
                GameObject.Find("Text_Level").GetComponent<Text>().text = "5" + " - " + Selec_Level._levelGameplay;
                break;
            case "World6":
                GameObject.Find("Text_Level").GetComponent<Text>().text = "6" + " - " + Selec_Level._levelGameplay;
                break;
        }
    }
    /// <summary>
    /// Reports the share of strength lost, truncated. With 742.6 left of 1000, 74% is kept and "26
    /// %" is shown.
    /// </summary>
    private void Function_Text_Blood()
    {
        GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soungHit);
        GameObject.Find("Text_Blood").GetComponent<Animator>().enabled = true;
        GameObject.Find("Text_Blood").GetComponent<Text>().text = "Losing Blood: " + (100 - (int)((_powerStrong/_maxPowerStrong) * 100) ).ToString() + " %";
    }
    /// <summary>
    /// Shows 90 per zombie for display only and changes no balance.
    /// </summary>
    private void Function_Text_Money()
    {
        GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soungHit);
        GameObject.Find("Text_Money").GetComponent<Animator>().enabled = true;
        GameObject.Find("Text_Money").GetComponent<Text>().text = "Money of Level: " + (GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._totalZombie * 90).ToString()+ " $";
    }

    /// <summary>
    /// Adds 100 per zombie to the shared balance, the same amount the bonus label shows, so 12
    /// zombies add 1200. It then shows the balance minus GoogleAdmobMainCode._intRamdomCoin, as the
    /// coin icon does.
    /// </summary>
    private void Function_Text_TotalMoney()
    {

        GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soungHit);
        GameObject.Find("Text_TotalMoney").GetComponent<Animator>().enabled = true;
        int _Score = GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._totalZombie * 100;
        Shop_MainCode._CoinOfUser = Shop_MainCode._CoinOfUser + _Score;
        GameObject.Find("Text_TotalMoney").GetComponent<Text>().text = "TOTAL: " + (Shop_MainCode._CoinOfUser - GoogleAdmobMainCode._intRamdomCoin).ToString() + " $";
    }
    /// <summary>
    /// Displays the amount that Function_Text_TotalMoney pays, without adding it.
    /// </summary>
    private void Function_Text_Bonus()
    {
        GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soungHit);
        GameObject.Find("Text_Bonus").GetComponent<Animator>().enabled = true;
        int _Score = GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._totalZombie * 100;
        GameObject.Find("Text_Bonus").GetComponent<Text>().text = "bonus: " + _Score.ToString() + " $";
    }
    private void Function_Text_TotalZombie()
    {
        GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soungHit);
        GameObject.Find("Text_Zombie").GetComponent<Animator>().enabled = true;
        // Shows the level's zombie total, which equals the kill count on a win.
        GameObject.Find("Text_Zombie").GetComponent<Text>().text = "Zombies: " + GameObject.Find("Code").GetComponent<Gameplay_MainCode>()._totalZombie;
    }

    /// <summary>
    /// This method stops time itself. While time stays frozen, lose calls queued after the first
    /// one do not fire.
    /// </summary>
    private void Function_CallScreenLose()
    {



        // sound lose
        if (_allowSoundWinLose)
        {
            GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundLose);
      
            _allowSoundWinLose = false;
        }



        GameObject.Find("Code").GetComponent<Gameplay_Button>().Function_OpenScreen(GameObject.Find("Code").GetComponent<Gameplay_Button>()._screenLose);


        Time.timeScale = 0;
    }

    /// <summary>
    /// Each star step plays the star sound, starts that star's Animator and sets the static
    /// camera-shake flag.
    /// </summary>
    private void Function_ShowStar_1()
    {
        GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundStar);
        GameObject.Find("Star_1").GetComponent<Animator>().enabled = true;

        // shake camera level

        Shake_Camera._shakeCameraLevel2 = true;

    }

    /// <summary>
    /// Scheduled only when _star is 2 or 3.
    /// </summary>
    private void Function_ShowStar_2()
    {
        GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundStar);
        GameObject.Find("Star_2").GetComponent<Animator>().enabled = true;

        // shake camera level

        Shake_Camera._shakeCameraLevel2 = true;

    }
    /// <summary>
    /// Scheduled only when _star is 3.
    /// </summary>
    private void Function_ShowStar_3()
    {
        GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>().Function_PlaySound(GameObject.Find("A_Sound(Clone)").GetComponent<Audio_MainCode>()._soundStar);
        GameObject.Find("Star_3").GetComponent<Animator>().enabled = true;

        // shake camera level

        Shake_Camera._shakeCameraLevel2 = true;

    }

    /// <summary>
    /// Writes the encrypted star count into the level's entry in the world's XML file when it beats
    /// the count saved there, so a replay never lowers it. Level 21 of
    /// worlds 1 to 5 also marks the next world open in the map selection file. An unknown world
    /// name saves nothing but still clears _allowSave.
    /// </summary>
    private void Function_SaveStar()
    {

        XmlDocument xmlDoc = new XmlDocument();
        // A null resolver keeps Load from fetching external DTDs or entities.
        xmlDoc.XmlResolver = null;

        switch (Select_Map_MainCode._nameWorld)
        {
            case "World1":
                xmlDoc.Load(ModuleClass._pathXml_MapLevel_1);

                XmlElement root = xmlDoc.DocumentElement;
                // Level numbers start at 1, so level 5 reads child index 4.
                XmlNode childNode = root.ChildNodes[(int)Selec_Level._levelGameplay - 1];
                // The key is the file path plus the zero-based level index, and decrypt and
                // encrypt use the same one, so each level has its own key. A saved 2 is replaced
                // by a new 3 but is kept against a new 1.
                if (_star > int.Parse(ClassEnCryptDecrypt.Function_DecryptWithKEY(childNode.InnerText, ModuleClass._pathXml_MapLevel_1 + (Selec_Level._levelGameplay - 1))))
                    childNode.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY(_star.ToString(), ModuleClass._pathXml_MapLevel_1 + (Selec_Level._levelGameplay - 1));
                // The file is saved even when the count is unchanged.
                xmlDoc.Save(ModuleClass._pathXml_MapLevel_1);


                // map selection

                if (Selec_Level._levelGameplay == 21)
                {
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.XmlResolver = null;
                    xmlDoc1.Load(ModuleClass._pathXml_MapSelection);

                    XmlElement root1 = xmlDoc1.DocumentElement;
                    // World1 writes child 1 with key "map1", and each later world N uses child N
                    // and "mapN". The entry is overwritten whatever it held before.
                    XmlNode childNode1 = root1.ChildNodes[1];
                    childNode1.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY("open", "map1");
                    xmlDoc1.Save(ModuleClass._pathXml_MapSelection);

                }

                break;

            case "World2":

                xmlDoc.Load(ModuleClass._pathXml_MapLevel_2);

                XmlElement root2 = xmlDoc.DocumentElement;
                XmlNode childNode2 = root2.ChildNodes[(int)Selec_Level._levelGameplay - 1];
                // Follows the same read, compare and write rule as World1, using the second
                // world's file and key prefix.
                if (_star > int.Parse(ClassEnCryptDecrypt.Function_DecryptWithKEY(childNode2.InnerText, ModuleClass._pathXml_MapLevel_2 + (Selec_Level._levelGameplay - 1))))
                    childNode2.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY(_star.ToString(), ModuleClass._pathXml_MapLevel_2 + (Selec_Level._levelGameplay - 1));
                xmlDoc.Save(ModuleClass._pathXml_MapLevel_2);

                // map selection

                if (Selec_Level._levelGameplay == 21)
                {
                    XmlDocument xmlDoc2 = new XmlDocument();
                    xmlDoc2.XmlResolver = null;
                    xmlDoc2.Load(ModuleClass._pathXml_MapSelection);

                    XmlElement root3 = xmlDoc2.DocumentElement;
                    XmlNode childNode3 = root3.ChildNodes[2];
                    childNode3.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY("open", "map2");
                    xmlDoc2.Save(ModuleClass._pathXml_MapSelection);

                }

                break;

            case "World3":

                xmlDoc.Load(ModuleClass._pathXml_MapLevel_3);

                XmlElement root4 = xmlDoc.DocumentElement;
                XmlNode childNode4 = root4.ChildNodes[(int)Selec_Level._levelGameplay - 1];
                if (_star > int.Parse(ClassEnCryptDecrypt.Function_DecryptWithKEY(childNode4.InnerText, ModuleClass._pathXml_MapLevel_3 + (Selec_Level._levelGameplay - 1))))
                    childNode4.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY(_star.ToString(), ModuleClass._pathXml_MapLevel_3 + (Selec_Level._levelGameplay - 1));
                xmlDoc.Save(ModuleClass._pathXml_MapLevel_3);

                // map selection

                if (Selec_Level._levelGameplay == 21)
                {
                    XmlDocument xmlDoc3 = new XmlDocument();
                    xmlDoc3.XmlResolver = null;
                    xmlDoc3.Load(ModuleClass._pathXml_MapSelection);

                    XmlElement root5 = xmlDoc3.DocumentElement;
                    XmlNode childNode5 = root5.ChildNodes[3];
                    childNode5.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY("open", "map3");
                    xmlDoc3.Save(ModuleClass._pathXml_MapSelection);

                }

                break;

            case "World4":

                xmlDoc.Load(ModuleClass._pathXml_MapLevel_4);

                XmlElement root6 = xmlDoc.DocumentElement;
                XmlNode childNode6 = root6.ChildNodes[(int)Selec_Level._levelGameplay - 1];
                if (_star > int.Parse(ClassEnCryptDecrypt.Function_DecryptWithKEY(childNode6.InnerText, ModuleClass._pathXml_MapLevel_4 + (Selec_Level._levelGameplay - 1))))
                    childNode6.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY(_star.ToString(), ModuleClass._pathXml_MapLevel_4 + (Selec_Level._levelGameplay - 1));
                xmlDoc.Save(ModuleClass._pathXml_MapLevel_4);

                // map selection

                if (Selec_Level._levelGameplay == 21)
                {
                    XmlDocument xmlDoc4 = new XmlDocument();
                    xmlDoc4.XmlResolver = null;
                    xmlDoc4.Load(ModuleClass._pathXml_MapSelection);

                    XmlElement root7 = xmlDoc4.DocumentElement;
                    XmlNode childNode7 = root7.ChildNodes[4];
                    childNode7.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY("open", "map4");
                    xmlDoc4.Save(ModuleClass._pathXml_MapSelection);

                }
                break;

            case "World5":

                xmlDoc.Load(ModuleClass._pathXml_MapLevel_5);

                XmlElement root8 = xmlDoc.DocumentElement;
                XmlNode childNode8 = root8.ChildNodes[(int)Selec_Level._levelGameplay - 1];
                if (_star > int.Parse(ClassEnCryptDecrypt.Function_DecryptWithKEY(childNode8.InnerText, ModuleClass._pathXml_MapLevel_5 + (Selec_Level._levelGameplay - 1))))
                    childNode8.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY(_star.ToString(), ModuleClass._pathXml_MapLevel_5 + (Selec_Level._levelGameplay - 1));
                xmlDoc.Save(ModuleClass._pathXml_MapLevel_5);

                // map selection

                if (Selec_Level._levelGameplay == 21)
                {
                    XmlDocument xmlDoc5 = new XmlDocument();
                    xmlDoc5.XmlResolver = null;
                    xmlDoc5.Load(ModuleClass._pathXml_MapSelection);

                    XmlElement root9 = xmlDoc5.DocumentElement;
                    XmlNode childNode9 = root9.ChildNodes[5];
                    childNode9.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY("open", "map5");
                    xmlDoc5.Save(ModuleClass._pathXml_MapSelection);

                }

                break;

            case "World6":

                // World6 only updates its own level file and writes no map selection entry.
                xmlDoc.Load(ModuleClass._pathXml_MapLevel_6);

                XmlElement root10 = xmlDoc.DocumentElement;
                XmlNode childNode10 = root10.ChildNodes[(int)Selec_Level._levelGameplay - 1];
                if (_star > int.Parse(ClassEnCryptDecrypt.Function_DecryptWithKEY(childNode10.InnerText, ModuleClass._pathXml_MapLevel_6 + (Selec_Level._levelGameplay - 1))))
                    childNode10.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY(_star.ToString(), ModuleClass._pathXml_MapLevel_6 + (Selec_Level._levelGameplay - 1));
                xmlDoc.Save(ModuleClass._pathXml_MapLevel_6);
                break;
        }



        _allowSave = false;
    }

}
