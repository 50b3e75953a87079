// The host's scenes and prefabs: what the game's scene files and Resources folder hold in the
// engine, built here in code in their plainest form. Each scene has the objects that its scripts
// look up by name or tag, and the fields that the Inspector sets.
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;

static class Scenes
{
	static readonly string[] Areas = { "Jungle", "Desert", "Mountain", "Snow" };
	static int rects;

	public static void Register(bool classic)
	{
		Prefabs();
		if (classic)
		{
			Engine.BuildList[0] = ("menu", ClassicMenu);
			Engine.BuildList[1] = ("levels", LevelSelect);
			for (int i = 2; i <= 6; i++)
			{
				Engine.BuildList[i] = ("level" + (i - 1), WolfLevel);
			}
		}
		else
		{
			Engine.BuildList[0] = ("menu", Menu);
			Engine.BuildList[1] = ("1", Level);
			Engine.BuildList[3] = ("gunstore", GunStore);
		}
	}

	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	// Each texture, style and rect of an IMGUI script gets a blank placeholder named after its field;
	// each rect a place of its own, so that no two buttons overlap.
	static T Gui<T>(T script) where T : MonoBehaviour
	{
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			if (f.FieldType == typeof(Texture2D))
			{
				f.SetValue(script, new Texture2D(1, 1) { name = f.Name });
			}
			else if (f.FieldType == typeof(GUIStyle))
			{
				f.SetValue(script, new GUIStyle { name = f.Name });
			}
			else if (f.FieldType == typeof(Rect))
			{
				f.SetValue(script, new Rect(rects % 10 * 128, rects / 10 * 50, 120, 40));
				rects++;
			}
		}
		return script;
	}

	static void Prefabs()
	{
		GameObject bullet = Prefab("GoodBullet");
		Rigidbody body = bullet.AddComponent<Rigidbody>();
		body.mass = 0.0005f;
		body.radius = 0.05f;
		bullet.AddComponent<GoodBullet>();
		Prefab("Muzzle");
		Prefab("BulletHitGround");
		body = Prefab("Shell").AddComponent<Rigidbody>();
		body.mass = 0.01f;
		body.radius = 0.02f;
		Stag<JungleSTAG>("JungleSTAG");
		Stag<DesertStag>("DesertSTAG");
		Stag<MountSTAG>("MountSTAG");
		Stag<SnowStag>("SnowStag");
		Beast("Wolf_Walk", "wolf");
	}

	static GameObject Prefab(string name)
	{
		GameObject o = new GameObject(name);
		Engine.Prefab(o);
		return o;
	}

	static GameObject Beast(string name, string tag)
	{
		GameObject o = Prefab(name);
		o.tag = tag;
		o.AddComponent<DeathStag>();
		o.AddComponent<Animation>();
		Rigidbody body = o.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.radius = 1.5f;
		return o;
	}

	static void Stag<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject o = Beast(name, "Enemy");
		o.AddComponent<T>();
		o.AddComponent<NavMeshAgent>();
	}

	// The game's menu: MenuManager's panels and level buttons, the menu camera and GameMaster.
	static void Menu()
	{
		GameObject manager = Make("MenuManager");
		manager.AddComponent<AudioSource>();
		MenuManager menu = manager.AddComponent<MenuManager>();
		Transform ui = Make("UI Root").transform;
		Transform main = Make("MainMenu", ui).transform;
		menu.SoundsLabel = Make("SoundsLabel", main).AddComponent<UILabel>();
		menu.MusicLabel = Make("MusicLabel", main).AddComponent<UILabel>();
		Make("Escape", ui);
		Transform levels = Make("LevelSelection", ui).transform;
		Make("Buttons-scene", levels);
		Transform hunting = Make("HuntingStart", levels).transform;
		foreach (string area in Areas)
		{
			Transform panel = Make(area + "-Levels", hunting).transform;
			for (int i = 1; i <= 6; i++)
			{
				Make(area[0] + "Level" + i, panel);
			}
			for (int i = 1; i <= 5; i++)
			{
				Make(area[0] + "Lock" + i, panel);
			}
		}
		// CamRotate orbits CamP2 over the jungle, CamP1 over the desert, CamP3 and CamP4 over the others.
		Transform[] focus = new Transform[5];
		int[] areaOf = { 0, 1, 0, 2, 3 };
		for (int i = 1; i <= 4; i++)
		{
			focus[i] = Make("CamP" + i, x: areaOf[i] * 200).transform;
		}
		Transform[] positions = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			positions[i] = Make(Areas[i] + "Pos", x: i * 200, y: 20, z: -40).transform;
		}
		GameObject cam = Make("MenuCamera", y: 20, z: -40, tag: "menuCam");
		cam.AddComponent<Camera>();
		CamRotate rotate = cam.AddComponent<CamRotate>();
		rotate.target1 = focus[1];
		rotate.target4 = focus[4];
		rotate.MountainPos = positions[2];
		rotate.SnowPos = positions[3];
		Make("GameMaster").AddComponent<GameMaster>().LoadingPanel = Make("LoadingPanel", ui);
		GameObject path = Make("PathCamera");
		path.AddComponent<Camera>();
		path.AddComponent<CameraMovements>();
	}

	// The player with its camera and gun, and the map that the gun hides while scoped.
	static void Player()
	{
		GameObject player = Make("Player", tag: "Player");
		player.AddComponent<Movement>();
		FPSController motor = player.AddComponent<FPSController>();
		player.AddComponent<FPSInputController>();
		Transform pivot = motor.CameraPivot = Make("CameraPivot", player.transform, y: 1.6f).transform;
		Make("Cam", pivot);
		Make("Look", pivot, z: 0.2f);
		GameObject cam = Make("Main Camera", pivot, tag: "MainCamera");
		Camera camera = cam.AddComponent<Camera>();
		cam.AddComponent<CameraFollow>();
		Make("Quad", cam.transform, z: 2);
		Make("GunView", cam.transform).AddComponent<Camera>();
		GameObject gunObject = Make("Gun", cam.transform, x: 0.2f, y: -0.2f, z: 0.4f);
		gunObject.AddComponent<Animator>();
		gunObject.AddComponent<AudioSource>();
		gunObject.AddComponent<Gun>();
		GunBehaviour gun = Gui(gunObject.AddComponent<GunBehaviour>());
		gun.NormalCamera = camera;
		gun.BulletSpawn = Make("BulletSpawn", gunObject.transform, z: 0.6f).transform;
		gun.ShellSpawn = Make("ShellSpawn", gunObject.transform, x: 0.1f, y: 0.05f, z: 0.1f).transform;
		Make("MuzzleSpawn", gunObject.transform, z: 0.7f);
		GameObject mapCamera = Make("MapCamera", Make("KGFMapSystem").transform, y: 100);
		mapCamera.AddComponent<Camera>();
		UIViewport viewport = mapCamera.AddComponent<UIViewport>();
		// Seen from the player's camera, these corners bound x 0.7 to 0.95, y 0.6 to 0.95 of the screen.
		viewport.topLeft = Make("MapTopLeft", cam.transform, x: 3.69504f, y: 5.19615f, z: 10).transform;
		viewport.bottomRight = Make("MapBottomRight", cam.transform, x: 8.31384f, y: 1.15470f, z: 10).transform;
	}

	// Ten points in two rows ahead of x; the first straight ahead of a player at x facing z.
	static void SpawnPoints(string prefix, float x)
	{
		for (int i = 1; i <= 10; i++)
		{
			Make(prefix + i, x: x + (i - 1) % 5 * 12, z: 60 + (i - 1) / 5 * 15);
		}
	}

	// The level scene "1": the four areas a thousand units apart, each with its start, spawn points
	// and stag targets.
	static void Level()
	{
		rects = 0;
		Player();
		GameObject masterObject = Make("MasterChild");
		masterObject.AddComponent<AudioSource>();
		MasterChild master = masterObject.AddComponent<MasterChild>();
		master.stages = new GameObject[0];
		master._gun1 = GameObject.Find("Gun").GetComponent<Gun>();
		master._gun2 = GameObject.Find("Gun").GetComponent<GunBehaviour>();
		Transform ui = Make("UI Root").transform;
		Transform play = Make("PlayMode", ui).transform;
		master.pauseButton = Make("PauseButton", play);
		master.timeLabel = Make("TimeLabel", play).AddComponent<UILabel>();
		master.StagesLabel = Make("StagsLabel", play).AddComponent<UILabel>();
		foreach (string panel in new[] { "Pause", "Escape", "GameOver", "LevelComplet", "CF-FPP" })
		{
			Make(panel, ui);
		}
		master.loading = Make("Loading", ui);
		master.loading.SetActive(false);
		Transform[] starts = new Transform[4];
		for (int a = 0; a < 4; a++)
		{
			float x = a * 1000;
			starts[a] = Make(Areas[a] + "Start", x: x).transform;
			SpawnPoints(Areas[a][0] + "Spawnpoints", x);
			for (int i = 1; i <= (a == 2 ? 4 : 5); i++)
			{
				Make(Areas[a][0] + "Target" + i, x: x - 40 + i * 15, z: 120);
			}
		}
		master.JunglePos = starts[0];
		master.DesertPos = starts[1];
		master.MountainPos = starts[2];
		master.SnowPos = starts[3];
		Make("Spawaner").AddComponent<Spawaner>();
		Make("KGFCustomGUI").AddComponent<KGFCustomGUITutorial>();
		Make("YellowMarker", x: -5).AddComponent<DrawGizmozz>();
		Make("RedMarker", x: 5).AddComponent<DrawGizmozz1>();
	}

	static void GunStore()
	{
		string[] guns = { "M24", "M24_Semi", "Sniper", "awp", "futuristic" };
		string[] descriptions = { "M24Des", "M24_SemiDes", "SniperDes", "AwpDes", "FutusDes" };
		for (int i = 0; i < 5; i++)
		{
			GameObject gun = Make(guns[i]);
			gun.transform.localScale = Vector3.zero;
			gun.AddComponent<TweenScale>().duration = 0.5f;
			gun.AddComponent<GunRotate>();
			TweenPosition slide = Make(descriptions[i], x: 2000).AddComponent<TweenPosition>();
			slide.from = new Vector3(2000, 0, 0);
			slide.duration = 0.5f;
		}
		Make("GunStoreManager").AddComponent<GunStoreManager>();
		Make("Slider").AddComponent<Slider>();
		Make("Slider1").AddComponent<UISlider>();
		Make("Main Camera", tag: "MainCamera").AddComponent<Camera>();
	}

	// The first menus: MainManu's IMGUI and, on the same object, MenuNGUI with its tweened panels.
	static void ClassicMenu()
	{
		rects = 0;
		GameObject menu = Make("Menu");
		menu.AddComponent<AudioSource>();
		Gui(menu.AddComponent<MainManu>());
		menu.AddComponent<MenuNGUI>();
		Transform ui = Make("UI Root").transform;
		Transform main = Panel("Main-Menu", ui, true);
		Panel("Panel-Help", ui, false);
		Panel("Panel-quit", ui, false);
		foreach (string button in new[] { "Button-music-on", "Button-music-off", "Button-sound-on", "Button-sound-off" })
		{
			Make(button, main).AddComponent<UIWidget>();
		}
	}

	static Transform Panel(string name, Transform parent, bool shown)
	{
		GameObject panel = Make(name, parent);
		TweenScale tween = panel.AddComponent<TweenScale>();
		tween.duration = 0.3f;
		tween.tweenFactor = shown ? 1 : 0;
		panel.transform.localScale = shown ? Vector3.one : Vector3.zero;
		return panel.transform;
	}

	static void LevelSelect()
	{
		rects = 0;
		GameObject select = Make("LevelSelection");
		select.AddComponent<AudioSource>();
		Gui(select.AddComponent<LevelSelection_D>());
	}

	// A wolf level: the level scene's player, its spawn points, and the level's manager.
	static void WolfLevel()
	{
		rects = 0;
		Player();
		SpawnPoints("spawnpoint_", 0);
		GameObject manager = Make("LevelManager");
		manager.AddComponent<AudioSource>();
		Gui(manager.AddComponent<GameMaster1>());
		Gui(manager.AddComponent<LevelCompeletedOrGameOver>());
		Make("GameOver").AddComponent<GameOver>();
	}
}
