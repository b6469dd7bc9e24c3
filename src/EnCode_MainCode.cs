/*
 * Encrypts the text values of the saved XML files in place: the map selection file, six world star
 * files, the coin file and four weapon files. Each method loads a file and checks the root's "enc"
 * attribute against one marker string. If it matches, the method encrypts the child text through
 * ClassEnCryptDecrypt, writes a second marker and saves, so a file that is already marked is not
 * encrypted again. Every root needs an "enc" attribute, or reading it throws.
 */
using UnityEngine;
using System.Xml;

public class EnCode_MainCode : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
        Function_Encode_MapSelection();
        Function_Encode_Star_World(ModuleClass._pathXml_MapLevel_1);
        Function_Encode_Star_World(ModuleClass._pathXml_MapLevel_2);
        Function_Encode_Star_World(ModuleClass._pathXml_MapLevel_3);
        Function_Encode_Star_World(ModuleClass._pathXml_MapLevel_4);
        Function_Encode_Star_World(ModuleClass._pathXml_MapLevel_5);
        Function_Encode_Star_World(ModuleClass._pathXml_MapLevel_6);
        Function_Encode_Coin();
        Function_Encode_Weapon(ModuleClass._pathXml_Weapon_Gun);
        Function_Encode_Weapon(ModuleClass._pathXml_Weapon_Canon);
        Function_Encode_Weapon(ModuleClass._pathXml_Weapon_Exploision);
        Function_Encode_Weapon(ModuleClass._pathXml_Weapon_Defense);
	}

    void Function_Encode_MapSelection()
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(ModuleClass._pathXml_MapSelection);
        XmlElement root = xmlDoc.DocumentElement;

        if (root.Attributes["enc"].InnerText == "vxt2wh")
        {
            root.Attributes["enc"].InnerText = "nq99wh";
            for (int i = 0; i <= root.ChildNodes.Count - 1; i++)
            {
                XmlNode xmlNode = root.ChildNodes[i];
                // The key is "map" plus the child index, so the third child uses "map2";
                // reordering the children changes which key each value gets.
                xmlNode.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY(xmlNode.InnerText, "map" + i.ToString());
            }
            xmlDoc.Save(ModuleClass._pathXml_MapSelection);
        }
    }

    void Function_Encode_Star_World(string _link)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(_link);
        XmlElement root = xmlDoc.DocumentElement;

        if (root.Attributes["enc"].InnerText == "vxt2wh")
        {
            root.Attributes["enc"].InnerText = "nq99wh";
            for (int i = 0; i <= root.ChildNodes.Count - 1; i++)
            {
                XmlNode xmlNode = root.ChildNodes[i];
                // Here the key is the file path itself plus the index, so the same values in a
                // file at a different path get different keys.
                xmlNode.InnerText = ClassEnCryptDecrypt.Function_EncryptWithKEY(xmlNode.InnerText, _link + i.ToString());
            }
            xmlDoc.Save(_link);
        }
    }

    void Function_Encode_Coin()
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(ModuleClass._pathCoinUser);
        XmlElement root = xmlDoc.DocumentElement;
        XmlNode _XmlNode = root.FirstChild;

        if (root.Attributes["enc"].InnerText == "vxt2wh")
        {
            root.Attributes["enc"].InnerText = "nq99wh";

            // Only the first child is encrypted, and it uses no per-node key.
            _XmlNode.InnerText = ClassEnCryptDecrypt.Function_Encrypt(_XmlNode.InnerText);

            xmlDoc.Save(ModuleClass._pathCoinUser);
        }
    }

    void Function_Encode_Weapon(string _link)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(_link);
        XmlElement root = xmlDoc.DocumentElement;
        if (root.Attributes["enc"].InnerText == "vxt2wh")
        {
            // Goes two levels deep, encrypting the children of each weapon node one by one.
            for (int i = 0; i <= root.ChildNodes.Count - 1; i++)
            {
                XmlNode xmlNode = root.ChildNodes[i];
                for (int j = 0; j <= xmlNode.ChildNodes.Count - 1; j++)
                {
                    xmlNode.ChildNodes[j].InnerText = ClassEnCryptDecrypt.Function_Encrypt(xmlNode.ChildNodes[j].InnerText);
                }
            }
        }
        // This sits outside the check, so the marker is written and the file saved on every call,
        // even when no values were encrypted.
        root.Attributes["enc"].InnerText = "nq99wh";
        xmlDoc.Save(_link);
    }

}
