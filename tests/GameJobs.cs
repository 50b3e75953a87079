/*
 * Each test drives a fresh host session, built by Play's Game or Level, through one job of the
 * game and checks the scene objects, saved prefs, engine events and drawn items that the job
 * leaves behind. A session is driven by text commands: sending messages to named objects,
 * advancing frames, pressing keys and axes, loading scenes, and aiming or shooting at objects.
 * Assertions read the live state right after those commands, so the order of commands and the
 * frame counts between them are part of what is being tested. Objects are found by name, and the
 * first object with that name wins.
 */
using System.Linq;
using admob;
using UnityEngine;
using Xunit;
using static Play;

// One test a job of the game's build list, played through the host.
public class GameJobs
{
	[Fact]
	public void MenuSettingsAreNormalisedFlippedAndLabelled()
	{
		// The prefs are set after the session starts but before its first frame, so the menu reads
		// and normalises them when it starts up.
		Session s = Game();
		PlayerPrefs.SetString("SoundOn", "yes");
		PlayerPrefs.SetString("MusicOn", "False");
		s.Do("frames 1");
		UILabel sound = Get<UILabel>("SoundsLabel"), music = Get<UILabel>("MusicLabel");
		// "yes" is stored back as "True", so at least this value is rewritten into a form the game
		// reads as on.
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		// Music was saved off, so its label is red with "Music Off" and the menu audio starts
		// muted.
		Assert.Equal(("Music Off", Color.red, 33), (music.text, music.color, music.fontSize));
		Assert.True(Get<AudioSource>("MenuManager").mute);
		// Each send flips one setting, and the labels swap their text and colour to match.
		s.Do("send MenuManager Sound", "send MenuManager Music", "frames 1");
		Assert.Equal(("Sound Off", Color.red), (sound.text, sound.color));
		Assert.Equal(("Music On", Color.green), (music.text, music.color));
		Assert.False(Get<AudioSource>("MenuManager").mute);
	}

	[Fact]
	public void MenuNavigatesBetweenPanelsAndScenes()
	{
		Session s = Game();
		s.Do("frames 1", "send MenuManager Play", "frames 1");
		Assert.True(Obj("LevelSelection").activeSelf);
		Assert.False(Obj("MainMenu").activeSelf);
		// BackMenu returns to the main menu, and Escape then opens the quit prompt, which also
		// mutes the menu audio.
		s.Do("send MenuManager BackMenu", "frames 1", "key Escape", "frames 1");
		Assert.True(Obj("Escape").activeSelf);
		Assert.False(Obj("MainMenu").activeSelf);
		Assert.True(Get<AudioSource>("MenuManager").mute);
		s.Do("send MenuManager No", "frames 1");
		Assert.True(Obj("MainMenu").activeSelf);
		Assert.False(Obj("Escape").activeSelf);
		s.Do("send MenuManager StoreApps", "send MenuManager MoreGames", "send MenuManager GunShow", "frames 1");
		// Two store links are counted here, and the third send ends with scene 3 loaded.
		Assert.Equal(2, Engine.Events.Count(e => e.StartsWith("open https://play.google.com/store/apps/")));
		Assert.Equal(3, Application.loadedLevel);
		// The Yes answer is sent from the reloaded menu scene, so the quit request comes from a
		// fresh menu.
		s.Do("load 0", "send MenuManager Yes");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void AreaPanelsShowOnlyTheChosenAreaAndItsUnlockedLevels()
	{
		Session s = Game();
		// Unlocking desert level 2 should show its button and hide the first desert lock, while
		// level 3 stays locked.
		PlayerPrefs.SetInt("DL2", 1);
		s.Do("frames 1", "send MenuManager Play", "send MenuManager GorForHunt", "frames 1");
		Assert.True(Obj("HuntingStart").activeInHierarchy);
		Assert.False(Obj("Buttons-scene").activeSelf);
		s.Do("send MenuManager NextLevel", "frames 1");
		// One NextLevel from the starting area shows only the desert panel, and the other three
		// area panels stay hidden.
		Assert.Equal(new[] { false, true, false, false }, new[] { "Jungle", "Desert", "Mountain", "Snow" }.Select(a => Obj(a + "-Levels").activeSelf));
		Assert.Equal((true, false), (Obj("DLevel2").activeSelf, Obj("DLock1").activeSelf));
		Assert.Equal((false, true), (Obj("DLevel3").activeSelf, Obj("DLock2").activeSelf));
		// BackFromHunt hides the hunting panel and brings back the scene buttons, but the area
		// index stays where SnowLevels and NextLevel left it.
		s.Do("send MenuManager SnowLevels", "send MenuManager NextLevel", "send MenuManager BackFromHunt", "frames 1");
		Assert.Equal(5, Get<MenuManager>("MenuManager").SwapeLevels);
		Assert.False(Obj("HuntingStart").activeSelf);
		Assert.True(Obj("Buttons-scene").activeSelf);
	}

	[Fact]
	public void MenuCameraGlidesToTheChosenAreaAndOrbitsItsFocus()
	{
		Session s = Game();
		// The 180 frames give the glide time to end close to the desert position, within the 1.5
		// units checked below.
		s.Do("frames 1", "send CamRotate Desert", "frames 180");
		Transform cam = Obj("MenuCamera").transform;
		Vector3 focus = Obj("CamP1").transform.position;
		Assert.True(Vector3.Distance(cam.position, Obj("DesertPos").transform.position) < 1.5f);
		// A dot product above 0.999 means the camera looks almost straight at the CamP1 focus.
		Assert.True(Vector3.Dot(cam.forward, (focus - cam.position).normalized) > 0.999f);
	}

	[Fact]
	public void ChoosingALevelShowsLoadingAndAdsThenLoadsTheLevelScene()
	{
		Session s = Game();
		s.Do("frames 1", "send GameMaster DLevel3");
		// Level 3 of the desert is stored as level number 9, the third of the second group of six.
		Assert.Equal(9, GameMaster.LevelNo);
		Assert.True(Obj("LoadingPanel").activeSelf);
		Assert.Equal(new[] { "Native4" }, Admob.Instance().banners);
		// The interstitial must not appear within the first 230 frames but must appear by frame
		// 250, and the menu scene stays loaded until the later load.
		s.Do("frames 230");
		Assert.DoesNotContain("ads: interstitial", Engine.Events);
		s.Do("frames 20");
		Assert.Contains("ads: interstitial", Engine.Events);
		Assert.Equal(0, Application.loadedLevel);
		s.Do("frames 60");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelSessionPlacesThePlayerCountsDownAndPauses()
	{
		// For level 7, the second area, the player is moved to x = (7 - 1) / 6 * 1000 = 1000.
		Session s = Level(7);
		Assert.Equal(new Vector3(1000, 0, 0), GameObject.FindGameObjectWithTag("Player").transform.position);
		// With level 7's 80-second limit and two frames gone, the clock reads 1:19, and the label
		// shows the two desert stags.
		Assert.Equal(("1:19", "2"), (Get<UILabel>("TimeLabel").text, Get<UILabel>("StagsLabel").text));
		// Pausing hides the player and shows a banner and a video ad, and Resume reverses both.
		s.Do("send MasterChild PauSe", "frames 1");
		Assert.True(Obj("Pause").activeSelf);
		Assert.False(Obj("Player").activeSelf);
		Assert.Contains("Native3", Admob.Instance().banners);
		Assert.Contains("ads: unity ad and heyzap", Engine.Events);
		s.Do("send MasterChild Resume", "frames 1");
		Assert.False(Obj("Pause").activeSelf);
		Assert.True(Obj("Player").activeSelf);
		s.Do("key Escape", "frames 1");
		Assert.True(Obj("Escape").activeSelf);
		s.Do("send MasterChild No", "frames 1");
		Assert.False(Obj("Escape").activeSelf);
		// The level's own quit prompt also opens the game's store page before quitting.
		s.Do("send MasterChild StoreApps", "send MasterChild Yes");
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.huntinggame", Engine.Events);
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void LevelSessionEndsInTheMenuOrTheNextLoad()
	{
		Session s = Level(1);
		// Time is left to run until the game-over panel shows, which also triggers its ad event.
		s.Do("frames 4800");
		Assert.True(Obj("GameOver").activeSelf);
		Assert.Contains("ads: unity, admob and applovin", Engine.Events);
		s.Do("send MasterChild Restart", "frames 1");
		// Restart reloads scene 1, so its load event now appears twice, once from Level and once
		// from Restart.
		Assert.Equal(2, Engine.Events.Count(e => e == "scene 1 \"1\" loaded"));
		s.Do("frames 1", "send MasterChild nextLevel");
		Assert.True(Obj("Loading").activeSelf);
		s.Do("frames 250");
		// nextLevel goes back through the loading panel to the menu scene, which opens on level
		// selection.
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal((true, false), (Obj("LevelSelection").activeSelf, Obj("MainMenu").activeSelf));
		// menu keeps scene 1 loaded for at least 170 frames and has switched to scene 0 by 21
		// frames later.
		s.Do("load 1", "frames 2", "send MasterChild menu", "frames 170");
		Assert.Equal(1, Application.loadedLevel);
		s.Do("frames 20", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Obj("MainMenu").activeSelf);
	}

	[Fact]
	public void SpawnerPlacesTheLevelsCountOfItsAreasStag()
	{
		// Each tuple is a level number, its area's stag prefab, that area's spawn point prefix and
		// the number of stags expected.
		foreach (var (level, stag, prefix, count) in new[] { (1, "JungleSTAG", "J", 3), (7, "DesertSTAG", "D", 2), (13, "MountSTAG", "M", 2), (24, "SnowStag", "S", 10) })
		{
			Session s = Level(level);
			s.Do("frames 5");
			GameObject[] stags = Engine.Objects.Where(o => o.name == stag + "(Clone)").ToArray();
			Assert.Equal(count, stags.Length);
			// Every spawned stag carries the Enemy tag, so the tag count must equal the clone
			// count.
			Assert.Equal(count, GameObject.FindGameObjectsWithTag("Enemy").Length);
			Assert.True(Vector3.Distance(stags[0].transform.position, Obj(prefix + "Spawnpoints1").transform.position) < 0.5f);
		}
	}

	[Fact]
	public void StagWalksRunsAttacksAndStopsWhenDead()
	{
		Session s = Level(1);
		s.Do("frames 2");
		JungleSTAG stag = Get<JungleSTAG>("JungleSTAG(Clone)");
		Assert.StartsWith("JTarget", stag.targetPosition.name);
		Assert.Equal(("walk", 2f), (stag.GetComponent<Animation>().playing, stag.GetComponent<UnityEngine.AI.NavMeshAgent>().speed));
		Transform player = Obj("Player").transform;
		// At 20 units the stag switches from walking at speed 2 to running at speed 7.
		player.position = stag.transform.position + new Vector3(20, 0, 0);
		s.Do("frames 1");
		Assert.Equal(("run", 7f), (stag.GetComponent<Animation>().playing, stag.GetComponent<UnityEngine.AI.NavMeshAgent>().speed));
		player.position = stag.transform.position + new Vector3(3, 0, 0);
		s.Do("frames 10");
		// At 3 units it attacks with speed 0, and after ten frames it has turned to face the
		// player on the positive x side.
		Assert.Equal(("hornAttack1", 0f), (stag.GetComponent<Animation>().playing, stag.GetComponent<UnityEngine.AI.NavMeshAgent>().speed));
		Assert.True(stag.transform.forward.x > 0.5f);
		// Once Death is set, the speed stays 0 even with the player far away.
		stag.GetComponent<DeathStag>().Death = true;
		player.position = new Vector3(0, 0, -100);
		s.Do("frames 1");
		Assert.Equal(0f, stag.GetComponent<UnityEngine.AI.NavMeshAgent>().speed);
	}

	[Fact]
	public void ScopeFiresBulletsShellsAndMuzzlesAndDrawsTheScope()
	{
		Session s = Level(1);
		// With sound off, the shot must stay silent.
		PlayerPrefs.SetString("SoundOn", "False");
		// Fire3 is pressed and released to toggle the scope on, and Fire1 is then held so the
		// shoot flag is still set when it is checked.
		s.Do("frames 5", "press Fire3", "frames 1", "release Fire3", "frames 1", "press Fire1", "frames 1");
		// Scoping narrows the field of view and hides the map and the gun camera.
		Assert.True(Camera.main.fieldOfView < 60f);
		Assert.False(Obj("KGFMapSystem").activeSelf);
		Assert.False(Get<Camera>("GunView").enabled);
		// One shot spawns exactly one bullet, one shell and one muzzle flash.
		Assert.Equal((1, 1, 1), (Count("GoodBullet(Clone)"), Count("Shell(Clone)"), Count("Muzzle(Clone)")));
		Animator anim = Get<Animator>("Gun");
		Assert.True(anim.GetBool("shoot") && anim.GetBool("zoom"));
		Assert.False(Get<AudioSource>("Gun").isPlaying);
		Assert.True(Drawn("ZoomText"));
		PlayerPrefs.SetString("SoundOn", "True");
		// Sound is switched on before Fire1 is released, and the gun audio is playing right after
		// the release.
		s.Do("frames 7", "release Fire1", "frames 1");
		Assert.True(Get<AudioSource>("Gun").isPlaying);
		Assert.False(anim.GetBool("shoot"));
		s.Do("frames 120");
		// The shell is gone 120 frames later.
		Assert.Equal(0, Count("Shell(Clone)"));
		// A second Fire3 turns the scope off, and the field of view returns to about 60 with the
		// crosshair drawn.
		s.Do("press Fire3", "frames 120");
		Assert.True(Camera.main.fieldOfView > 59f);
		Assert.True(Drawn("crosshairText"));
	}

	[Fact]
	public void BulletKillsTheStagItHitsAndTheLastKillCompletesTheLevel()
	{
		Session s = Level(1);
		s.Do("press Fire3", "frames 1", "release Fire3");
		// A shot at RedMarker kills no stag and leaves all three Enemy objects.
		s.Shoot("RedMarker");
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Enemy").Length);
		Assert.DoesNotContain(Engine.Objects, o => o.GetComponent<DeathStag>()?.Death == true);
		s.Shoot("JungleSTAG(Clone)");
		GameObject stag = Obj("JungleSTAG(Clone)");
		Assert.True(stag.GetComponent<DeathStag>().Death);
		Assert.Equal("death", stag.GetComponent<Animation>().playing);
		Assert.True(stag.GetComponent<Rigidbody>().isKinematic);
		s.Do("frames 300");
		// Unity's bool conversion of a destroyed object gives false, so this checks that the
		// corpse was removed.
		Assert.False(stag);
		Assert.Equal("2", Get<UILabel>("StagsLabel").text);
		for (int i = 0; i < 2; i++)
		{
			s.Shoot("JungleSTAG(Clone)");
			s.Do("frames 300");
		}
		Assert.True(Obj("LevelComplet").activeSelf);
		// Killing all three level-1 stags unlocks the next jungle level, and its key is JL2.
		Assert.Equal(1, PlayerPrefs.GetInt("JL2"));
	}

	[Fact]
	public void PlayerTurnsWalksJumpsAndTheCameraFlipsToTheAimView()
	{
		Session s = Level(1);
		Transform player = Obj("Player").transform;
		// A held forward axis and mouse turn for 60 frames move the player forward and turn it to
		// about 45 degrees.
		s.Do("axis Vertical 1", "axis Mouse X 0.5", "frames 60", "axis Vertical 0", "axis Mouse X 0");
		Assert.True(player.position.z > 4f);
		Assert.InRange(player.rotation.eulerAngles.y, 44f, 46f);
		Movement move = player.GetComponent<Movement>();
		Assert.True(move.aim);
		Assert.True(Get<Animator>("Gun").GetBool("walk") && Get<Animator>("Gun").GetBool("aim"));
		s.Do("frames 1", "press Jump", "frames 15");
		Assert.True(player.position.y > 0.5f);
		// In the air both the walk and aim flags are off, and 60 frames after release the player
		// is back at y = 0.
		Assert.False(move.Walk || move.aim);
		s.Do("release Jump", "frames 60");
		Assert.Equal(0f, player.position.y);
		Transform cam = Obj("Main Camera").transform;
		// Fire3 moves the main camera onto the Look point.
		s.Do("press Fire3", "frames 60");
		Assert.True(Get<CameraFollow>("Main Camera").aim);
		Assert.True(Vector3.Distance(cam.position, Obj("Look").transform.position) < 0.01f);
	}

	[Fact]
	public void GunStoreCyclesTweensSpinsAndZooms()
	{
		Session s = Game();
		s.Do("load 3", "frames 1", "send GunStoreManager Next", "frames 40");
		// Next scales the second gun in and the first out, and moves the second gun's description
		// to the origin while the first is moved to x = 2000.
		Assert.Equal(Vector3.one, Obj("M24_Semi").transform.localScale);
		Assert.Equal(Vector3.zero, Obj("M24").transform.localScale);
		Assert.Equal(Vector3.zero, Obj("M24_SemiDes").transform.localPosition);
		Assert.Equal(new Vector3(2000, 0, 0), Obj("M24Des").transform.localPosition);
		Assert.InRange(Obj("awp").transform.rotation.eulerAngles.y, 13.9f, 14.1f);
		s.Do("slide Slider1 0.5", "frames 1");
		// A slider value of 0.5 gives a field of view of 70, checked to three decimals.
		Assert.Equal(70f, Camera.main.fieldOfView, 3);
		s.Do("send GunStoreManager BackMenu", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ViewportFollowsItsMarkersAndThePathCameraItsPoints()
	{
		Session s = Level(1);
		Camera map = Get<Camera>("MapCamera");
		// The map camera is placed as a corner viewport with x 0.7, y 0.6, width 0.25 and height
		// 0.35.
		Assert.Equal(0.7f, map.rect.x, 3);
		Assert.Equal(0.6f, map.rect.y, 3);
		Assert.Equal(0.25f, map.rect.width, 3);
		Assert.Equal(0.35f, map.rect.height, 3);
		Assert.Equal(0.35f, map.orthographicSize, 3);
		s.Do("load 0", "frames 1");
		Vector3 from = Obj("CamP1").transform.position, to = Obj("CamP2").transform.position;
		// After one frame the path camera has moved from CamP1 toward CamP2 by FrameSeconds * 1.3
		// of the way and faces along the path.
		Assert.Equal(Vector3.Lerp(from, to, Engine.FrameSeconds * 1.3f), Obj("PathCamera").transform.position);
		Assert.True(Vector3.Distance((to - from).normalized, Obj("PathCamera").transform.forward) < 1e-4f);
	}

	[Fact]
	public void CustomGuiPanelGivesItsNamesAndNoIcon()
	{
		Level(1);
		KGFICustomGUI gui = Get<KGFICustomGUI>("KGFCustomGUI");
		Assert.Equal(("KGFCustomGUITutorial", "Custom GUI Tutorial"), (gui.GetName(), gui.GetHeaderName()));
		Assert.Null(gui.GetIcon());
		// Render must add nothing to the drawn list.
		int drawn = Engine.Drawn.Count;
		gui.Render();
		Assert.Equal(drawn, Engine.Drawn.Count);
	}

	[Fact]
	public void SceneViewDrawsAYellowAndARedUnitSphere()
	{
		Session s = Level(1);
		// The gizmos command records spheres, and each marker must get one of radius 1 in its
		// colour.
		s.Do("gizmos");
		Assert.Contains((Color.yellow, Obj("YellowMarker").transform.position, 1f), Engine.Spheres);
		Assert.Contains((Color.red, Obj("RedMarker").transform.position, 1f), Engine.Spheres);
	}
}
