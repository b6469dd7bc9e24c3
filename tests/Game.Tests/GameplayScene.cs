// Builds the scene "Gameplay" as the engine would load it: the objects its scripts look up by name
// (soldiers with their weapon hands, HUD, markers, hint and result screens), the prefabs they
// instantiate (bullets, coin, mine, zombies, bosses, defenses, the gift) with blank art, and a small
// stand-in for the physics the scripts expect: a zombie reaching the wall, a shot reaching a zombie.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build loads Gameplay and creates every object before returning. The instance then keeps the
/// zombie list and the contacts already sent, so use one GameplayScene per Build and drive it
/// through Step or Until. Call LoadShop first, because the array sizes and equipped numbers come
/// from the shop's statics and PlayerPrefs.
/// </summary>
public class GameplayScene
{
	public Gameplay_MainCode Code;
	public Gameplay_Button Buttons;
	public GameObject Hint, ScreenWin, ScreenLose, ScreenPause, GiftText;
	/// <summary>Every zombie and boss spawned so far, in spawn order (destroyed ones compare null).</summary>
	public readonly List<GameObject> Zombies = new List<GameObject>();
	/// <summary>
	/// Holds pairs of a zombie and a collider object already sent OnTriggerEnter2D, so each contact
	/// is reported once even while the two stay overlapped.
	/// </summary>
	readonly HashSet<(GameObject, GameObject)> _hits = new HashSet<(GameObject, GameObject)>();
	/// <summary>
	/// Reflection on Gameplay_MainCode's private instance field _zombie, which Step reads after
	/// each frame. If the field is renamed, GetField gives null and Step throws.
	/// </summary>
	static readonly FieldInfo _spawned = typeof(Gameplay_MainCode).GetField("_zombie", BindingFlags.Instance | BindingFlags.NonPublic);

	/// <summary>The shop's statics as its Awake loads them from the saves (weapons, coins) and as its
	/// Start and its tiles' Start leave the flags and equipped numbers from PlayerPrefs.</summary>
	public static void LoadShop()
	{
		AfterLevelScene.LoadShop();
		// A hero flag that does not decrypt to "yes", including a missing one, is written back as
		// an encrypted "no".
		foreach (string who in new[] { "unlockTom", "unlockTracy" })
			if (ClassEnCryptDecrypt.Function_Decrypt(PlayerPrefs.GetString(who)) != "yes") PlayerPrefs.SetString(who, ClassEnCryptDecrypt.Function_Encrypt("no"));
		// Equipped numbers are at least 1, so a saved 0 equips the first item of its category.
		Shop_Track_MainCode.DuocSuDung_Gun = System.Math.Max(1, PlayerPrefs.GetInt("DuocSuDung_Gun"));
		Shop_Track_MainCode.DuocSuDung_Canon = System.Math.Max(1, PlayerPrefs.GetInt("DuocSuDung_Canon"));
		Shop_Track_MainCode.DuocSuDung_Exploision = System.Math.Max(1, PlayerPrefs.GetInt("DuocSuDung_Exploision"));
		Shop_Track_MainCode.DuocSuDung_Defense = System.Math.Max(1, PlayerPrefs.GetInt("DuocSuDung_Defense"));
	}

	static GameObject Add(GameObject parent, string name, float x = 0, float y = 0)
	{
		// A null parent makes a root object. The position is set in world space after parenting.
		GameObject go = parent == null ? new GameObject(name) : Engine.Child(parent, name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Hidden(GameObject parent, string name)
	{
		GameObject go = Add(parent, name);
		go.SetActive(false);
		return go;
	}

	static Text Label(GameObject parent, string name)
	{
		return Add(parent, name).AddComponent<Text>();
	}

	static GameObject Art(GameObject go)
	{
		// The sprite takes the object's name, so tests can tell art apart by sprite.name.
		go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = go.name };
		return go;
	}

	static GameObject Soldier(string name, string arm, string hand, float count, float y)
	{
		// Puts the soldier at x -7 with its arm, a hand, and count weapon-hand objects named hand1
		// to handN. Each has a Bullet_Starting point at x -6, so count 3 gives three hands.
		GameObject soldier = Art(Add(null, name, -7, y));
		soldier.AddComponent<Animator>();
		GameObject armGo = Art(Add(soldier, arm, -6.8f, y + 0.2f));
		Art(Add(armGo, "Hand", -6.6f, y + 0.2f));
		for (int i = 1; i <= count; i++) Add(Art(Add(armGo, hand + i, -6.5f, y + 0.3f)), "Bullet_Starting", -6, y + 0.4f);
		soldier.AddComponent<GamePlay_Player_Control>().obj_textSorry = Engine.Prefab("TextSorry");
		return soldier;
	}

	static GameObject Shot(string name, float speed)
	{
		GameObject shot = Engine.Prefab(name);
		BulletGunMove move = shot.AddComponent<BulletGunMove>();
		move._speed = speed;
		move._effectBullet = Engine.Prefab("ShotFlash");
		move._soundGun = new AudioClip { name = name };
		// Step passes this collider to a zombie's OnTriggerEnter2D when the shot reaches it.
		shot.AddComponent<Collider2D>();
		return shot;
	}

	static GameObject Body(GameObject prefab, string body)
	{
		// Adds a Heart with its HeartBar child, both with art, and a body part with an Animator:
		// "Zom" for zombies, "Body" for bosses.
		Art(Engine.Child(Art(Engine.Child(prefab, "Heart")), "HeartBar"));
		Engine.Child(prefab, body).AddComponent<Animator>();
		return prefab;
	}

	/// <summary>Loads "Gameplay" for Select_Map_MainCode._nameWorld and Selec_Level._levelGameplay,
	/// with the shop's statics already loaded (LoadShop).</summary>
	public static GameplayScene Build()
	{
		GameplayScene scene = new GameplayScene();
		// The static count of zombies at the wall lives on between builds, so it is cleared first.
		Defense_MainCode._zombieTouchDefense = 0;
		Application.LoadLevel("Gameplay");
		Engine.Frame(0.1f);

		GameObject cam = Add(null, "Main Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		// Camera.main finds the camera by this tag, and Aim depends on it.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();

		// Art and effects the scripts instantiate.
		GameObject coin = Engine.Prefab("Coin");
		coin.AddComponent<Coin_MainCode>();
		GameObject zombieShot = Engine.Prefab("ZombieBullet");
		zombieShot.AddComponent<ZombieBullet_MainCode>();
		GameObject blast = Engine.Prefab("Explosion_Mine");
		blast.AddComponent<Collider2D>();
		blast.AddComponent<Exploistion>();
		// The mine blast removes itself after 0.5 s.
		blast.AddComponent<TimeLifeGo>()._timeLife = 0.5f;
		// Makes one zombie and one boss prefab for each of the six worlds, registered with
		// Resources under 7_Prefab/Zombie.
		for (int w = 1; w <= 6; w++)
		{
			GameObject zombie = Body(Engine.Prefab("Zombie_" + w), "Zom");
			Engine.Child(zombie, "Shot");
			Zombie_mainCode z = zombie.AddComponent<Zombie_mainCode>();
			zombie.AddComponent<Zombie_move>()._speed = 5;
			z._PreZombieDie = Engine.Prefab("ZombieDie");
			z._PreZombieBlood = Engine.Prefab("ZombieBlood");
			z._preCoin = coin;
			z._buttletZombie = zombieShot;
			z._preExloisionMine = blast;
			Resources.Place("7_Prefab/Zombie/Zombie_" + w, zombie);

			GameObject boss = Body(Engine.Prefab("Zombie_Boss_" + w), "Body");
			Engine.Child(boss, "bullet");
			ZombieBoss_maincode b = boss.AddComponent<ZombieBoss_maincode>();
			b._heartheart = 1900;
			b._valueOfZombie = 50;
			b._PreZombieDie = z._PreZombieDie;
			b._PreZombieBlood = z._PreZombieBlood;
			b._preCoin = coin;
			b._preBulletZombie = zombieShot;
			b._preEffect = Engine.Prefab("BossShotFlash");
			Resources.Place("7_Prefab/Zombie/Zombie_Boss_" + w, boss);
		}
		for (int i = 1; i <= Shop_MainCode.Soluong_Defense; i++)
		{
			GameObject defense = Engine.Prefab("Pre_Defense_" + i);
			// The inner object named Defense is the wall that Step finds by name. Its two sprites
			// are named Cracked and Broken.
			GameObject wall = Art(Engine.Child(defense, "Defense"));
			wall.AddComponent<Collider2D>();
			wall.AddComponent<Defense_MainCode>()._spriteDefense = new[] { new Sprite { name = "Cracked" }, new Sprite { name = "Broken" } };
			Resources.Place("7_Prefab/Pre_Defense/Pre_Defense_" + i, defense);
		}
		GameObject gift = Engine.Prefab("Eff_Gift");
		gift.AddComponent<Gift_mainCode>().speed = 10;
		gift.AddComponent<ParticleSystem>();
		gift.AddComponent<SpriteRenderer>();
		Resources.Place("7_Prefab/Pre_Effect/Eff_Gift", gift);

		// Soldiers first: their Start writes the level label the code's Start copies.
		GameObject gun = Soldier("Player_Gun", "ArmGun", "WeaponGunHand_", Shop_MainCode.Soluong_Gun, -1);
		Soldier("Player_Canon", "ArmCanon", "WeaponCanonHand_", Shop_MainCode.Soluong_Canon, 1.5f);
		Soldier("Player_Exploision", "Arm", "WeaponExHand_", Shop_MainCode.Soluong_Exploision, -3.5f);
		// A hidden pistol under the gun arm, with its own Bullet_Starting point.
		GameObject pistol = Art(Hidden(GameObject.Find("ArmGun"), "SungLuc"));
		Add(pistol, "Bullet_Starting", -6, -0.6f);
		Add(null, "BulletEmpty_Positon_Gun", -6.5f, -1);
		Add(null, "ChooseSoldier");
		Add(null, "RainPoision", 0, 6);
		Add(null, "GiftPoision", 0, 3);
		Add(null, "BloodPoision", -3, 4.5f);
		Add(null, "AmmoPoision", -1, 4.5f);
		Add(null, "CoinPoision", 1, 4.5f);
		Add(null, "DefensePoision", -3.5f, -1);
		// A three-node path named BoomMine. iTweenPath.GetPath matches names ignoring case and
		// takes the last one enabled.
		iTweenPath path = Add(null, "PathExploision").AddComponent<iTweenPath>();
		path.pathName = "BoomMine";
		path.nodes.AddRange(new[] { new Vector3(-6.5f, -3, 0), new Vector3(-2, 4, 0), new Vector3(2, 0, 0) });

		// HUD.
		Label(Add(null, "IconCoin"), "Text");
		GameObject icon = Add(null, "IconWeapon");
		icon.AddComponent<Image>();
		Label(icon, "Text");
		Label(Add(null, "IconLevel"), "Text");
		Add(null, "Text_LevelLevel").AddComponent<Text>();
		Add(null, "TextDefense").AddComponent<Text>();
		Add(null, "Slider_CountZombie").AddComponent<Slider>();
		Add(null, "Slider_Blood").AddComponent<Slider>();
		GameObject giftButton = Add(null, "Button_Gift");
		giftButton.AddComponent<Button>();
		giftButton.AddComponent<Image>();
		GameObject arrow = Add(giftButton, "Image_Arrow");
		Label(giftButton, "Text_time");

		// Hint, effect and result screens, hidden until shown.
		scene.Hint = Hidden(null, "Hind");
		scene.GiftText = Hidden(null, "GiftText");
		Label(scene.GiftText, "Text");
		GameObject weaponEffect = Hidden(null, "IconWeaponEff");
		weaponEffect.AddComponent<Image>();
		scene.ScreenWin = Hidden(null, "ScreenWin");
		foreach (string line in new[] { "Text_Level", "Text_Blood", "Text_Zombie", "Text_Bonus", "Text_Money", "Text_TotalMoney" })
			Label(scene.ScreenWin, line).gameObject.AddComponent<Animator>().enabled = false;
		for (int i = 1; i <= 3; i++) Add(scene.ScreenWin, "Star_" + i).AddComponent<Animator>().enabled = false;
		scene.ScreenLose = Hidden(null, "ScreenLose");
		scene.ScreenPause = Hidden(null, "ScreenPause");
		scene.ScreenPause.AddComponent<Screen_Pause>();

		GameObject codeObject = Add(null, "Code");
		Gameplay_MainCode code = scene.Code = codeObject.AddComponent<Gameplay_MainCode>();
		// _Map1 to _Map6 are filled by reflection from the LevelConfig_1 to _6 data. A missing
		// field makes GetField return null and SetValue throw.
		for (int w = 1; w <= 6; w++) typeof(Gameplay_MainCode).GetField("_Map" + w).SetValue(code, SlashScene.Data("LevelConfig_" + w));
		// The array sizes cast the shop's float counts to int, which truncates them.
		code._preBulletGun = new GameObject[(int)Shop_MainCode.Soluong_Gun];
		for (int i = 0; i < code._preBulletGun.Length; i++) code._preBulletGun[i] = Shot("BulletGun_" + (i + 1), 15);
		code._preBulletCanon = new GameObject[(int)Shop_MainCode.Soluong_Canon];
		// Only cannon 1 (laser) and cannon 2 get moving, colliding shots; the rest stay plain
		// prefabs.
		code._preBulletCanon[0] = Shot("BulletCanon_laser", 15);
		for (int i = 1; i < code._preBulletCanon.Length; i++) code._preBulletCanon[i] = Engine.Prefab("BulletCanon_" + (i + 1));
		// This must come after the loop, which would otherwise put a plain prefab back at index 1.
		// With fewer than two cannons, index 1 is out of range and this throws.
		code._preBulletCanon[1] = Shot("BulletCanon_tia_1", 15); // cannon 2 fires the tia beam
		code._preExploision = new GameObject[(int)Shop_MainCode.Soluong_Exploision];
		GameObject mine = Engine.Prefab("Mine");
		mine.AddComponent<Collider2D>();
		code._preExploision[0] = Engine.Prefab("BulletEx_1");
		// Only the first explosive gets a MovePath carrying the mine prefab.
		code._preExploision[0].AddComponent<MovePath>()._preMine = mine;
		for (int i = 1; i < code._preExploision.Length; i++) code._preExploision[i] = Engine.Prefab("BulletEx_" + (i + 1));
		code.obj_BulletEmpty_Gun = Engine.Prefab("BulletEmpty");
		code.obj_textNoBullet = Engine.Prefab("TextSorry");
		code.obj_textLoading = Engine.Prefab("TextLoading");
		code.obj_textLoading.AddComponent<Animator>();
		code.ojb_Hind = scene.Hint;
		code.ojb_HindShot = Hidden(scene.Hint, "HindShot");
		code.ojb_HindChoose = Hidden(scene.Hint, "HindChoose");
		code._iconWeaponEff = weaponEffect;
		code._sungLuc = pistol;
		code._giftOn = new Sprite { name = "GiftOn" };
		code._giftOff = new Sprite { name = "GiftOff" };
		code._arrowGift = arrow;
		code._giftText = scene.GiftText;
		scene.Buttons = codeObject.AddComponent<Gameplay_Button>();
		scene.Buttons._screenWin = scene.ScreenWin;
		scene.Buttons._screenLose = scene.ScreenLose;
		codeObject.AddComponent<Gameplay_UnlockWeaponAndCharacter>();
		return scene;
	}

	/// <summary>The first live zombie or boss on screen, if any.</summary>
	public GameObject Target()
	{
		// Goes in spawn order, skipping destroyed zombies and any still at x 8.5 or beyond.
		foreach (GameObject z in Zombies)
			if (z != null && z.transform.position.x < 8.5f) return z;
		return null;
	}

	/// <summary>Puts the pointer over a world point (the camera is orthographic, size 5).</summary>
	public static void Aim(Vector3 world)
	{
		// Half the screen height spans 5 world units, so unit is world units per pixel. For
		// example, take an 800 by 600 screen with the camera at x 0, y 0. The point (3, 0) gives
		// unit 1/60 and puts the pointer at (580, 300).
		float unit = 5f / (Screen.height / 2f);
		Vector3 cam = Camera.main.transform.position;
		Input.mousePosition = new Vector3((world.x - cam.x) / unit + Screen.width / 2f, (world.y - cam.y) / unit + Screen.height / 2f, 0);
	}

	/// <summary>One frame, then the contacts physics would report: a zombie reaching the wall, the
	/// live shot of the equipped gun or cannon reaching a zombie it crosses, a mine or its blast
	/// near a zombie.</summary>
	public void Step(float seconds = 0.1f)
	{
		Engine.Frame(seconds);
		// Only the zombie held in _zombie after the frame is recorded, and only once.
		GameObject spawned = (GameObject)_spawned.GetValue(Code);
		if (spawned != null && !Zombies.Contains(spawned)) Zombies.Add(spawned);
		GameObject wall = GameObject.Find("Defense");
		// Finds a live clone of the equipped gun's shot, or else of the cannon's. GameObject.Find
		// returns just one if several are alive.
		GameObject shot = GameObject.Find(Gameplay_MainCode._Bullet_Gun.name + "(Clone)") ?? GameObject.Find(Gameplay_MainCode._Bullet_Canon.name + "(Clone)");
		foreach (GameObject z in Zombies.ToArray())
		{
			// Destroyed zombies compare null and are skipped.
			if (z == null) continue;
			Vector3 at = z.transform.position;
			// The pair is added to _hits last, so it is recorded only once the zombie is no more
			// than 0.5 to the right of the wall's x.
			if (wall != null && at.x <= wall.transform.position.x + 0.5f && _hits.Add((z, wall)))
				z.SendMessage("OnTriggerEnter2D", wall.GetComponent<Collider2D>());
			// The shot window runs from 0.5 behind to 2 ahead of the zombie on x, and within 1.5
			// on y. For example, a zombie at (4, -1) is hit by a shot at x 3.6 to 6 and y between
			// -2.5 and 0.5.
			if (shot != null && shot.transform.position.x >= at.x - 0.5f && shot.transform.position.x <= at.x + 2
				&& System.Math.Abs(shot.transform.position.y - at.y) < 1.5f && _hits.Add((z, shot)))
				z.SendMessage("OnTriggerEnter2D", shot.GetComponent<Collider2D>());
			// Mines and their blasts count within 1.5 units of the zombie.
			foreach (string name in new[] { "Mine(Clone)", "Explosion_Mine(Clone)" })
			{
				GameObject mine = GameObject.Find(name);
				if (z != null && mine != null && Vector2.Distance(at, mine.transform.position) < 1.5f && _hits.Add((z, mine)))
					z.SendMessage("OnTriggerEnter2D", mine.GetComponent<Collider2D>());
			}
		}
	}

	/// <summary>Steps until the condition holds or the time runs out; true if it held.</summary>
	public bool Until(System.Func<bool> done, float seconds)
	{
		// The condition is tested before each 0.1 s step and once more after the budget, so a
		// condition already true takes no step. The budget is simulated time, not wall-clock time.
		for (float t = 0; t < seconds; t += 0.1f)
		{
			if (done()) return true;
			Step();
		}
		return done();
	}
}
