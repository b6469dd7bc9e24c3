// Builds the "Shop" scene as its scripts look it up: the shared labels, the "Code" object with
// Shop_MainCode and one Track_Shop_<Kind>_<n> tile per item of the four weapon save files.
// Run it after SlashScene.FirstStart(), so the save files and "A_Sound(Clone)" exist.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class ShopScene
{
	public static readonly string[] Kinds = { "Gun", "Canon", "Exploision", "Defense" };

	/// <summary>
	/// With no parent the object is created at the root; with a parent it is created as a child
	/// through Engine.Child.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null)
	{
		return parent == null ? new GameObject(name) : Engine.Child(parent, name);
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new() { return Obj(name, parent).AddComponent<T>(); }

	/// <summary>A screen that opens on demand: inactive, with BackGround/Text_Content.</summary>
	static GameObject Popup(string name)
	{
		// Popup builds screen/BackGround/Text_Content and starts inactive; Build later finds
		// BackGround again by name.
		GameObject screen = Obj(name);
		Add<Text>("Text_Content", Obj("BackGround", screen));
		screen.SetActive(false);
		return screen;
	}

	/// <summary>Loads "Shop" and gives its Shop_MainCode (awake; Start runs on the next frame).</summary>
	public static Shop_MainCode Build()
	{
		// Set first, so that the shop scripts see "Shop" as the loaded scene.
		Application.loadedLevelName = "Shop";
		foreach (string name in new[] { "Text_NoBullet", "Text_NumPower", "Text_Power", "Text_Coin", "Text_TitleWeapon" }) Add<Text>(name);
		foreach (string name in new[] { "Image_WeaponToUse", "Image_Lock", "Image_Track", "Image_Stt", "Image_Icon", "Image_Coin" }) Add<Image>(name);
		Add<Slider>("SliderPowerWeapon");
		GameObject scroll = Obj("Scroll");
		scroll.AddComponent<GridLayoutGroup>();
		GameObject note = Obj("ScreenNote");
		Add<Text>("Text_Note", note);
		note.SetActive(false);
		GameObject askCoin = Obj("ScreenAskCoin");
		askCoin.SetActive(false);
		GameObject tom = Popup("ScreenAskUnLockTom"), tracy = Popup("ScreenAskUnLockTracy");
		GameObject content = Popup("ScreenWeaponContent");
		GameObject contentBack = content.transform.FindChild("BackGround").gameObject;
		Add<Image>("Icon_Weapon", Obj("Background_Icon", contentBack));
		Add<Text>("Text_Name", contentBack);

		GameObject texts = Obj("Texts");
		Text_Shop textShop = texts.AddComponent<Text_Shop>();
		// Every public field of Text_Shop gets a Text under "Texts" named after that field.
		foreach (FieldInfo field in typeof(Text_Shop).GetFields())
			field.SetValue(textShop, Add<Text>(field.Name, texts));

		Shop_MainCode shop = Obj("Code").AddComponent<Shop_MainCode>();
		shop._screenUnlockTom = tom;
		shop._screenUnlockTracy = tracy;
		shop.ScreenWeaponContent = content;
		shop.obj_ScreenNote = note;
		shop.ScreenAskCoin = askCoin;
		shop.obj_TrackWeapon = scroll;
		// Host.Sprites fills the arrays that already exist, so their lengths come from
		// Shop_MainCode itself.
		Host.Sprites(shop._spriterSTT, "Stt");
		Host.Sprites(shop._iconWeapon, "Icon");
		Host.Sprites(shop._spriteTrack, "Track");
		// Each kind gets as many tiles as Shop_MainCode's Soluong_ count for that kind.
		shop.Weapon_Gun_Group = Tiles("Gun", (int)Shop_MainCode.Soluong_Gun, scroll);
		shop.Weapon_Canon_Group = Tiles("Canon", (int)Shop_MainCode.Soluong_Canon, scroll);
		shop.Weapon_Exploision_Group = Tiles("Exploision", (int)Shop_MainCode.Soluong_Exploision, scroll);
		shop.WeaponDefense_Group = Tiles("Defense", (int)Shop_MainCode.Soluong_Defense, scroll);
		return shop;
	}

	static GameObject[] Tiles(string kind, int count, GameObject scroll)
	{
		// All tiles of one kind share one Pre_Price prefab.
		GameObject price = Engine.Prefab("Pre_Price");
		price.AddComponent<Text>();
		GameObject[] tiles = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Tile names count from 1, while NumSTT counts from 0: Track_Shop_Gun_2 has NumSTT 1.
			GameObject tile = tiles[i] = Obj("Track_Shop_" + kind + "_" + (i + 1), scroll);
			tile.AddComponent<Image>();
			tile.AddComponent<Animator>();
			GameObject back = Obj("Image_Back", tile);
			Image icon = Add<Image>("Image_Icon", back);
			// The icon sprite name, such as "Icon_Defense2", is what the info screen test expects
			// to see.
			icon.sprite = new Sprite { name = "Icon_" + kind + (i + 1) };
			icon.gameObject.AddComponent<Animator>();
			Add<Image>("Image_Lock", back);
			Add<Text>("Text_Ammo", back);
			GameObject equip = Obj("Button_Equiep", tile);
			equip.AddComponent<Image>();
			Add<Text>("Text", equip);
			GameObject buy = Obj("Button_UnLockAndBuy", tile), ammo = Obj("Button_BuyAmmo", tile);
			// Both buttons get Text_Price and Text_Content, which ShopTests.Show reads from the
			// buy button.
			foreach (GameObject button in new[] { buy, ammo })
			{
				Add<Text>("Text_Price", button);
				Add<Text>("Text_Content", button);
			}
			Shop_Track_MainCode track = tile.AddComponent<Shop_Track_MainCode>();
			track.WeaponName = kind;
			track.NumSTT = i;
			track.IconGroup = back;
			track.Button_Equieq = equip;
			track.Button_UnLockAndBuy = buy;
			track.Button_BuyAmmo = ammo;
			track.TextNameWeapon = Add<Text>("Text_Name", tile).gameObject;
			track.TextUnlockAtLevel = Add<Text>("Text_UnlockAtLevel", tile).gameObject;
			track.Image_LevelStar = Add<Image>("Image_LevelStar", tile).gameObject;
			Host.Sprites(track._starSprire, "Star");
			track._SpriteUnlocked = new Sprite { name = "Unlocked" };
			track._SpriteUnLock = new Sprite { name = "UnLock" };
			track._SpriteBlue = new Sprite { name = "Blue" };
			track._prePrice = price;
		}
		return tiles;
	}

	/// <summary>The tile of the given kind and 1-based number.</summary>
	public static Shop_Track_MainCode Tile(string kind, int n)
	{
		return GameObject.Find("Track_Shop_" + kind + "_" + n).GetComponent<Shop_Track_MainCode>();
	}
}
