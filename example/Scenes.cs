// The four scenes of the build, made in code as the Unity scenes would hold them: plain GameObjects with the
// scripts' components, the fields those scripts read set as in the inspector, blank sprites (there is no art),
// and box colliders with the tags and names the scripts look for.
using ObnoTia;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Binds build indexes 0 to 3 to their builders; Host runs a builder only when that index
	/// loads, after it has destroyed the previous scene's root objects that are not kept.
	/// </summary>
	public static void Register()
	{
		Host.RegisterScene(0, AdDemo);
		Host.RegisterScene(1, Level);
		Host.RegisterScene(2, Credits);
		Host.RegisterScene(3, Menu);
	}

	/// <summary>
	/// Every object made here gets a tag, "Untagged" by default, and unless sprite is false a
	/// SpriteRenderer with a Sprite named after the object; localPosition is set after parenting,
	/// so x, y and z hold relative to the parent.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z = 0, Transform parent = null, string tag = "Untagged", bool sprite = true)
	{
		var go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		if (sprite) go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		return go;
	}

	/// <summary>
	/// Returns the object it was given, so calls nest as Box(Obj(...)); the size is in local units
	/// and the box scales with the transform. A trigger box only sends trigger messages, while a
	/// solid one is pushed apart from dynamic bodies.
	/// </summary>
	static GameObject Box(GameObject go, float width = 1, float height = 1, bool trigger = false)
	{
		var box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return go;
	}

	/// <summary>
	/// A kinematic body skips gravity and forces in the host's physics step and is never pushed out
	/// of a box, but it still moves by its velocity.
	/// </summary>
	static Rigidbody2D Body(GameObject go, float gravity, bool kinematic = false)
	{
		var body = go.AddComponent<Rigidbody2D>();
		body.gravityScale = gravity;
		body.isKinematic = kinematic;
		return body;
	}

	/// <summary>
	/// Camera.main finds only an active object tagged "MainCamera", so that tag is required; size
	/// is half the visible height in world units, e.g. 10 shows 20 units top to bottom.
	/// </summary>
	static Camera MainCamera(float size)
	{
		var cam = Obj("Main Camera", 0, 0, -10, null, "MainCamera", false).AddComponent<Camera>();
		cam.orthographicSize = size;
		return cam;
	}

	/// <summary>
	/// Each button gets a 1.2 by 1.2 solid box and two sprites named after it: "Yes" gets YesUp and
	/// YesPush.
	/// </summary>
	static SWGUIButton Button(string name, float x, float y, Transform parent)
	{
		var button = Box(Obj(name, x, y, 0, parent), 1.2f, 1.2f).AddComponent<SWGUIButton>();
		button.spriteUp = new Sprite(name + "Up");
		button.spritePush = new Sprite(name + "Push");
		return button;
	}

	/// <summary>
	/// Sprites named name0 up to name(count - 1): ("pintu", 4) gives pintu0, pintu1, pintu2 and
	/// pintu3.
	/// </summary>
	static Sprite[] Sprites(string name, int count)
	{
		var sprites = new Sprite[count];
		for (int i = 0; i < count; i++) sprites[i] = new Sprite(name + i);
		return sprites;
	}

	/// <summary>Scene 3: the title, Play, Credit and Sound, the level panel, the credits and the exit panel.</summary>
	static void Menu()
	{
		MainCamera(10);
		// No sprite, because this object only carries the menu's components.
		GameObject manager = Obj("Menumanager", 0, 0, 0, null, "Untagged", false);
		manager.AddComponent<AudioSource>().loop = true;
		var menu = manager.AddComponent<Menumanager>();
		menu.handle = manager.AddComponent<HandleInput>();
		menu.judul = Obj("judul", 0, 15.5f).transform;
		// Play, Credit, Sound, Back and Next carry the tag "Tombol"; HandleInput.inputObject(tag)
		// names a hit only when the collider under the pointer has that tag, so each needs both
		// the tag and a box.
		menu.play = Box(Obj("Play", 0, -0.8f, 0, null, "Tombol"), 3, 1.5f).transform;
		menu.credit = Box(Obj("Credit", -6, -6.45f, 0, null, "Tombol"), 3, 1.5f).transform;
		menu.sound = Box(Obj("Sound", 6, -6.45f, 0, null, "Tombol"), 1.5f, 1.5f).transform;
		menu.character = Obj("character", -5, -0.8f).transform;
		GameObject level = Obj("Level", 0, -8.95f);
		menu.Level = level.transform;
		// Four children of Level, of which only StateLevel0 starts active.
		menu.StateLevel = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			menu.StateLevel[i] = Obj("StateLevel" + i, 0, 0, 0, level.transform);
			menu.StateLevel[i].SetActive(i == 0);
		}
		menu.limitTransisi = 3;
		var levelPlay = level.AddComponent<LevelPlay>();
		GameObject[] buttons = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// The four level buttons sit at x = -6 + 4i, i.e. -6, -2, 2 and 6, are named level1 to
			// level4 and start inactive, so pointer hits cannot find them.
			buttons[i] = Box(Obj("level" + (i + 1), -6 + 4 * i, 2, 0, level.transform), 1.5f, 1.5f);
			buttons[i].SetActive(false);
		}
		levelPlay.level1 = buttons[0];
		levelPlay.level2 = buttons[1];
		levelPlay.level3 = buttons[2];
		levelPlay.level4 = buttons[3];
		levelPlay.playButton = Obj("playButton", 0, -2, 0, level.transform);
		menu.back = Box(Obj("Back", -6, -7, 0, null, "Tombol"), 2, 1).transform;
		menu.next = Box(Obj("Next", 6, -7, 0, null, "Tombol"), 2, 1).transform;
		// Inactive colliders are not live, so Physics2D.OverlapPoint skips Back and Next until
		// they are activated.
		menu.back.gameObject.SetActive(false);
		menu.next.gameObject.SetActive(false);
		// MapManager is handed the same Play, Next and Back transforms that Menumanager holds.
		var map = level.AddComponent<MapManager>();
		map.PlayButton = menu.play;
		map.NextButton = menu.next;
		map.BackButton = menu.back;
		menu.creditShow = Obj("creditShow", 0, -12).transform;
		menu.creditShow.gameObject.SetActive(false);
		// ExitComfirmation.Awake records this y of 20 as its raised position, and Turun later
		// lowers the panel to the camera's y.
		GameObject confirmation = Obj("confirmation", 0, 20);
		confirmation.AddComponent<ExitComfirmation>();
		Button("Yes", -3, 0, confirmation.transform);
		Button("No", 3, 0, confirmation.transform);
		menu.confirmation = confirmation.transform;
		// Both backgrounds sit at z = 1, behind the z = 0 objects.
		menu.bg1 = Obj("bg1", 0, 0, 1).transform;
		menu.bg2 = Obj("bg2", 0, 19.23f, 1).transform;
		menu.SoundOn = new Sprite("SoundOn");
		menu.SoundOff = new Sprite("SoundOff");
		menu.playPress = new Sprite("playPress");
		menu.playNotPress = new Sprite("playNotPress");
	}

	/// <summary>Scene 1: the level that LevelManager lays out from LevelArea's tables, with the player, the HUD and the boss.</summary>
	static void Level()
	{
		// The prefabs the tables' codes index.
		GameObject dinding = Host.Prefab(Obj("dinding", 0, 0, 1));
		GameObject latar = Host.Prefab(Obj("latar", 0, 0, 1));
		// The floor block is solid and tagged "Down", and RandomSprite is given the resource name
		// "beton".
		GameObject lantai = Box(Obj("beton", 0, 0, 0, null, "Down"));
		lantai.AddComponent<RandomSprite>().resourceName = "beton";
		Host.Prefab(lantai);
		GameObject tembok = Host.Prefab(Box(Obj("betonDinding", 0, 0, 0, null, "dinding")));
		GameObject kunci = Host.Prefab(Box(Obj("kunci", 0, 0, 0, null, "kunci"), 0.6f, 0.6f, true));
		GameObject pintuKunci = Box(Obj("Pintu", 0, 0, 0, null, "pintu"));
		var pintu = pintuKunci.AddComponent<Pintu>();
		// The door gets the sprites pintu0 to pintu3 and kunci0 to kunci3.
		pintu.pintuSprite = Sprites("pintu", 4);
		pintu.kunciSprite = Sprites("kunci", 4);
		Host.Prefab(pintuKunci);
		GameObject finish = Host.Prefab(Box(Obj("Finish", 0, 0, 0, null, "Finish"), 1, 1, true));
		GameObject back = Host.Prefab(Box(Obj("back", 0, 0)));
		GameObject masuk = Host.Prefab(Obj("masuk", 0, 0, 1));
		GameObject pickup = Box(Obj("Collectable", 0, 0), 0.6f, 0.6f, true);
		pickup.AddComponent<Collectable>().getScore = new AudioClip("getScore");
		Host.Prefab(pickup);
		GameObject spike = Box(Obj("BatuDuri", 0, 0), 0.8f, 0.4f, true);
		spike.AddComponent<BatuDuri>();
		Host.Prefab(spike);
		GameObject fire = Box(Obj("apiSerang", 0, 0), 0.5f, 0.5f, true);
		// Kinematic with no gravity, so the fire moves only by its velocity and is never pushed
		// out of solid boxes.
		Body(fire, 0, true);
		fire.AddComponent<ApiSerang>();
		fire.AddComponent<ApiDapat1>();
		Host.Prefab(fire);
		GameObject torch = Obj("obor", 0, 0);
		// The torch holds the fire prefab itself, not a clone of it.
		torch.AddComponent<ApiOborSerang>().ApiSerang = fire;
		Host.Prefab(torch);
		GameObject flame = Obj("apiDapat", 0, 0);
		Body(flame, 0);
		flame.AddComponent<ApiDapat>();
		flame.AddComponent<Bakar>();
		flame.AddComponent<MoveScript>().Xforce = 5;
		Host.Prefab(flame);
		// BatuTempat has no sprite or collider of its own; Host.Prefab also takes its three
		// children out of the scene.
		GameObject rock = Obj("BatuTempat", 0, 0, 0, null, "Untagged", false);
		var batuScript = rock.AddComponent<BatuScript>();
		batuScript.jarak = 2;
		batuScript.penahan = Box(Obj("penahan", 0, 1.9f, 0, rock.transform), 1, 0.4f);
		batuScript.penahan2 = Box(Obj("Gelunding", 0.6f, 2.5f, 0, rock.transform), 0.2f, 0.8f);
		GameObject batu = Box(Obj("Batu", 0, 2.5f, 0, rock.transform), 0.8f, 0.8f);
		// Only Batu has a Rigidbody2D, so it is the one dynamic part; penahan and Gelunding find
		// no body on themselves or on BatuTempat and stay static.
		Body(batu, 1);
		batu.AddComponent<BatuMuter>();
		Host.Prefab(rock);
		GameObject brick = Box(Obj("bata", 0, 0));
		brick.AddComponent<BataTidakTerlihat>().batu = new Sprite("batu");
		Host.Prefab(brick);
		var caves = new CaveScript[8];
		// Eight prefabs, cave0 to cave7, all solid and tagged "Down"; levelBlock gets their
		// CaveScript components in that order.
		for (int i = 0; i < 8; i++) caves[i] = Host.Prefab(Box(Obj("cave" + i, 0, 0, 0, null, "Down"))).AddComponent<CaveScript>();
		// Two boxes of the same size on one object, one solid and one a trigger, so the projectile
		// gets both collision and trigger messages.
		GameObject shot = Box(Box(Obj("Projectile", 0, 0, 0, null, "Deadly"), 0.4f, 0.4f), 0.4f, 0.4f, true);
		Body(shot, 0);
		var projectile = shot.AddComponent<Projectile>();
		shot.AddComponent<MoveForward>().speed = -2;
		Host.Prefab(shot);
		GameObject kekuatan = Box(Obj("Kekuatan", 0, 0, 0, null, "Deadly"), 0.4f, 0.4f, true);
		Body(kekuatan, 0);
		kekuatan.AddComponent<MoveForward>().speed = -2;
		Host.Prefab(kekuatan);
		GameObject alienB = Box(Obj("AlienB", 0, 0), 1, 1, true);
		alienB.AddComponent<Animator>();
		alienB.AddComponent<AlienB>();
		GameObject alienC = Obj("AlienC", 0, 0);
		alienC.AddComponent<Animator>();
		// AlienC is given the Projectile component of the shot prefab.
		alienC.AddComponent<AlienC>().projectile = projectile;
		GameObject alienAttac = Box(Obj("AlienAttac", 0, 0), 1, 1, true);
		alienAttac.AddComponent<AlienAttac>().attackSound = new AudioClip("attack");
		GameObject butoSerang = Box(Obj("ButoSerang", 0, 0), 1, 1, true);
		butoSerang.AddComponent<Animator>();
		butoSerang.AddComponent<ButoSerang>();
		// Host.Prefab returns its argument, so the enemy table is filled in this order: AlienB,
		// AlienC, AlienAttac, ButoSerang.
		GameObject[] enemies = { Host.Prefab(alienB), Host.Prefab(alienC), Host.Prefab(alienAttac), Host.Prefab(butoSerang) };
		GameObject part = Obj("BodyPart", 0, 0);
		Body(part, 1);
		// Explode.OnExplode clones this BodyPart five times and pushes each clone with AddForce;
		// the body's gravity scale of 1 then makes the parts fall.
		var bodyPart = part.AddComponent<BodyPart>();
		Host.Prefab(part);
		GameObject win = Host.Prefab(Obj("Win", 0, 0));
		GameObject jump = Obj("effctJumps", 0, 0);
		jump.AddComponent<Mati>();
		Host.Prefab(jump);
		// A tall 1 by 20 solid box tagged "dinding", later handed to the boss as BatasDinding.
		GameObject tahan = Host.Prefab(Box(Obj("TahanPlayer", 0, 0, 0, null, "dinding"), 1, 20));

		// The camera with the HUD riding on it.
		Camera cam = MainCamera(5);
		var follow = cam.gameObject.AddComponent<CameraFollow>();
		var getar = cam.gameObject.AddComponent<CameraGetar>();
		Transform hud = cam.transform;
		// The HUD objects are children of the camera, so their local positions keep them in place
		// on screen as the camera moves.
		GameObject lifeBar = Obj("LifeTime", -2, 4, 1, hud);
		lifeBar.AddComponent<LifeTime>().Booster = 1;
		GameObject score = Obj("Score", 2, 4, 1, hud, "Untagged", false);
		score.AddComponent<TextMesh>();
		score.AddComponent<Score>();
		// The level label uses UI Text while Score uses TextMesh; Commands.Describe reads either
		// one.
		GameObject levelText = Obj("LevelText", 0, 3, 1, hud, "Untagged", false);
		levelText.AddComponent<Text>();
		GameObject controller = Obj("Controller", 0, 0, 1, hud, "Untagged", false);
		// The five on-screen controls sit along y = -4 under Controller: LEFT at x -7, RIGHT at
		// -5, Serang at 3, jump2 at 5 and UP at 7.
		foreach (var b in new[] { ("LEFT", -7), ("RIGHT", -5), ("Serang", 3), ("jump2", 5), ("UP", 7) }) Button(b.Item1, b.Item2, -4, controller.transform);
		GameObject control = Obj("control", 0, 0, 1, hud, "Untagged", false);
		foreach (var b in new[] { ("Reload", -7), ("Menu", -5), ("Ratting", 5), ("fb", 7) }) Button(b.Item1, b.Item2, 4, control.transform);
		// The pause button is a child of control but, unlike the buttons made by Button, it has no
		// pushed sprite.
		GameObject pauseButton = Box(Obj("pause", 0, 4, 0, control.transform), 1.2f, 1.2f);
		var logoKunci = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			// The key icons sit at x = -7 + i, i.e. -7 to -4, and start hidden.
			logoKunci[i] = Obj("logoKunci" + i, -7 + i, 3, 1, hud).transform;
			logoKunci[i].gameObject.SetActive(false);
		}

		// The player sits at z = -0.18, in front of the z = 0 objects, so Physics2D.OverlapPoint
		// returns its box first where they overlap.
		GameObject player = Box(Obj("Player 1", 0, 0, -0.18f, null, "Player"), 0.8f, 0.9f);
		Body(player, 2);
		player.AddComponent<Animator>();
		var gatot = player.AddComponent<Player>();
		gatot.logoKunci = logoKunci;
		gatot.Win = win;
		gatot.effctJumps = jump.transform;
		player.AddComponent<PlayerController>();
		player.AddComponent<Explode>().bodyPart = bodyPart;
		// senjata has no body of its own, so its attachedRigidbody is the player's; the host skips
		// pairs that share a body, so it never touches the player's own box.
		Box(Obj("senjata", 0, 0, 0, player.transform, "weapon", false), 0.6f, 0.6f, true);
		follow.target = player;
		follow.lifeTime = lifeBar.transform;
		follow.health = score.transform;
		follow.Controller = controller.transform;
		follow.control = control.transform;

		GameObject batas = Obj("Batas", 0, 0, 0, null, "Untagged", false);
		batas.AddComponent<BatasScript>().Follow = player.transform;
		// Atas at local x 10 and Bawah at x -2 are thin trigger strips, 0.2 by 3, under Batas.
		Box(Obj("Atas", 10, 0, 0, batas.transform, "Untagged", false), 0.2f, 3, true);
		Box(Obj("Bawah", -2, 0, 0, batas.transform, "Untagged", false), 0.2f, 3, true);
		var collison = player.AddComponent<CollisonPlayer>();
		collison.Batas = batas;
		// Found while the scene is still being built, so Batas and its child Atas must already
		// exist at this point.
		collison.atas = GameObject.Find("Batas/Atas");

		GameObject panel = Obj("PausePanel", 0, 0, 0, null, "Untagged", false);
		var pauseMenu = panel.AddComponent<PauseMenu>();
		string[] items = { "quit", "reload", "music", "resume" };
		// The four panel items are stacked at y = 1.5, 0.5, -0.5 and -1.5.
		for (int i = 0; i < 4; i++) Box(Obj(items[i], 0, 1.5f - i, 0, panel.transform), 2, 0.8f);
		// Looked up before the panel is deactivated below.
		pauseMenu.music = panel.transform.Find("music").gameObject;
		pauseMenu.musicOn = new Sprite("musicOn");
		pauseMenu.musicOff = new Sprite("musicOff");
		panel.SetActive(false);

		GameObject managerObject = Obj("LevelManager", 0, 0, 0, null, "Untagged", false);
		managerObject.AddComponent<AudioSource>();
		var manager = managerObject.AddComponent<LevelManager>();
		manager.Analitik = managerObject.AddComponent<GoogleAnalyticsV3>();
		manager.pause = panel.transform;
		manager.tombolPause = pauseButton.transform;
		manager.Level = 1;
		manager.player = player;
		manager.tulisanLevel = levelText;
		manager.levelBlock = caves;
		// The tables are indexed by code, so the nulls keep each prefab in its slot: in rintangan
		// the spike is 0, the rock 4 and the brick 5; in pintu the finish is 0, masuk 5 and back
		// 7.
		manager.dinding = new[] { dinding, latar };
		manager.api = new[] { torch, flame };
		manager.rintangan = new[] { spike, null, null, null, rock, brick };
		// An empty table for apiMati.
		manager.apiMati = new GameObject[0];
		manager.autoPintu = new[] { null, null, null, kunci, pintuKunci };
		manager.pintu = new[] { finish, null, null, null, null, masuk, null, back };
		manager.beton = new[] { lantai, tembok };
		manager.enemy = enemies;
		manager.acc = new[] { pickup };

		var vserv = Obj("CHVserv", 0, 0, 0, null, "Untagged", false).AddComponent<CHVserv>();
		vserv.IDBanner = "20846";
		vserv.IDBilBoard = "8063";
		Obj("PlayarDatabase", 0, 0, 0, null, "Untagged", false).AddComponent<PlayarDatabase>();
		var navigasi = Obj("Navigasi", 0, 0, 0, null, "Untagged", false).AddComponent<Navigasi>();
		navigasi.target = player.transform;
		navigasi.batasAtas = Obj("BatasAtas", 0, 0, 0, null, "Untagged", false).transform;
		navigasi.dinding = tembok;

		// The boss is built in the scene, not as a prefab, and has no body, so its 2 by 3 box is
		// static.
		GameObject boss = Box(Obj("ButoFinal", 12, -10), 2, 3);
		boss.AddComponent<Animator>();
		var buto = boss.AddComponent<ButoFinal>();
		buto.cameras = follow;
		buto.Players = player.transform;
		buto.BatasDinding = tahan;
		buto.BatuSerang = batuScript;
		buto.cameraGetar = getar;
		buto.Kekuatan = kekuatan;
		buto.Nyawa = Obj("Nyawa", 0, 2, 0, boss.transform);
		buto.kris = Obj("kris", 1, 0, 0, boss.transform);
		buto.Tangan = Obj("Tangan", -1, 0, 0, boss.transform);
		buto.Mati = Obj("Mati", 0, 0, 0, boss.transform);
		// The Mati child starts hidden, while Nyawa, kris and Tangan start active.
		buto.Mati.SetActive(false);
		buto.BatasNyawa = 5;
		buto.TimeSerang = 15;
		buto.LemparBatu = new[] { 3 };
	}

	/// <summary>Scene 2: the ending credits.</summary>
	static void Credits()
	{
		MainCamera(5);
		Obj("CreditEnding", 0, 0, 0, null, "Untagged", false).AddComponent<CreditEnding>();
		GameObject credit = Obj("credit", 0, -5);
		// Ratting is handed the credit object's transform; both are made at the scene's build.
		Obj("Ratting", 5, 0).AddComponent<Ratting>().credit = credit.transform;
	}

	/// <summary>Scene 0: the Vserv ad demo screen.</summary>
	static void AdDemo()
	{
		// This builder makes a single object and no camera.
		Obj("VMAXSample", 0, 0, 0, null, "Untagged", false).AddComponent<AndroidVMAXUnitySampleApp>();
	}
}
