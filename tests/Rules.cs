/*
 * These tests check the per-case rules behind the game jobs across whole ranges of input: level
 * numbers, stag kinds, input axis bands, unlock keys, wrapping indexes and wolf counts. Most build
 * a fresh session for each case, so prefs and statics left from one case cannot affect the next,
 * and then assert each case against a table or formula.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The rules and branches that the jobs rest on, related cases grouped.
public class Rules
{
	[Fact]
	public void EachLevelNumberHasItsAreaTimeLimitAndUnlockKey()
	{
		// The time limits are read with limits[level - 1].
		int[] limits = { 80, 100, 110, 130, 150, 160, 80, 100, 120, 140, 160, 170, 70, 90, 110, 130, 150, 160, 80, 100, 120, 140, 160, 170 };
		for (int level = 1; level <= 24; level++)
		{
			Session s = Level(level);
			MasterChild master = Get<MasterChild>("MasterChild");
			// The limit may already be up to 0.1 seconds into its countdown after the first
			// frames.
			Assert.InRange(master.Levelstime, limits[level - 1] - 0.1f, limits[level - 1]);
			// Each group of six levels shares an area, so level 13 gives x = 12 / 6 * 1000 = 2000.
			Assert.Equal((level - 1) / 6 * 1000f, Obj("Player").transform.position.x);
			foreach (GameObject stag in GameObject.FindGameObjectsWithTag("Enemy"))
			{
				// Removing every stag should be enough to complete the level.
				Object.Destroy(stag);
			}
			s.Do("frames 2");
			Assert.True(master.isCompleted);
			// The key for level 8 is "D" + "L" + (8 % 6 + 1) = "DL3", and level 12 gives
			// "AllLevelsUp".
			string key = level % 6 == 0 ? "AllLevelsUp" : "JDMS"[(level - 1) / 6] + "L" + (level % 6 + 1);
			// The unlock key must be the only pref written.
			Assert.Equal(new[] { key }, Engine.Prefs.Select(p => p.Key));
		}
	}

	[Fact]
	public void EachStagKindHasItsOwnDistanceBands()
	{
		var kinds = new (int level, string name, string at32, string at3, string close)[]
		{
			(1, "JungleSTAG", "run", "hornAttack1", "hornAttack1"),
			(7, "DesertSTAG", "walk", "hornAttack1", "hornAttack1"),
			(13, "MountSTAG", "run", "hornAttack1", "hornAttack1"),
			(19, "SnowStag", "walk", "run", "hornAttack2"),
		};
		// The speeds follow the animation: walk 2, run 7 and any attack 0.
		float[] speeds = { 2f, 7f, 0f };
		foreach (var kind in kinds)
		{
			Session s = Level(kind.level);
			s.Do("frames 2");
			GameObject stag = Obj(kind.name + "(Clone)");
			Transform player = Obj("Player").transform;
			// The distances are checked in the order 3, 32, 52 and then 1 unit, one frame each, so
			// each band is entered from the band before it.
			foreach (var (distance, playing) in new[] { (3f, kind.at3), (32f, kind.at32), (52f, "walk"), (1f, kind.close) })
			{
				player.position = stag.transform.position + new Vector3(distance, 0, 0);
				s.Do("frames 1");
				Assert.Equal(playing, stag.GetComponent<Animation>().playing);
				Assert.Equal(speeds[playing == "walk" ? 0 : playing == "run" ? 1 : 2], stag.GetComponent<UnityEngine.AI.NavMeshAgent>().speed);
			}
		}
	}

	[Fact]
	public void MovementFlagsFollowTheQuarterBands()
	{
		Session s = Level(1);
		Movement move = Get<Movement>("Player");
		// A Mouse X of 0.2 already sets aim and a Mouse Y of 0.1 sets aimY, but walk needs more
		// than a Horizontal 0.25.
		foreach (var (axis, value, aim, aimY, walk) in new[]
		{
			("Mouse X", 0.3f, true, false, false), ("Mouse X", 0.2f, true, false, false), ("Mouse X", 0f, false, false, false),
			("Mouse Y", -0.3f, false, true, false), ("Mouse Y", 0.1f, false, true, false), ("Mouse Y", 0f, false, false, false),
			("Horizontal", -0.3f, false, false, true), ("Horizontal", 0.25f, false, false, false), ("Vertical", 0.3f, false, false, true),
		})
		{
			// The invariant culture writes 0.3 as "0.3" whatever the machine's locale.
			s.Do("axis " + axis + " " + value.ToString(System.Globalization.CultureInfo.InvariantCulture), "frames 1");
			Assert.Equal((aim, aimY, walk), (move.aim, move.aimY, move.Walk));
			// Each axis is set back to 0 so that the next case starts from rest.
			s.Do("axis " + axis + " 0");
		}
	}

	[Fact]
	public void MenuAreaKeysUnlockTheirOwnLevelButtons()
	{
		Session s = Game();
		s.Do("frames 1", "send MenuManager Play", "send MenuManager GorForHunt");
		string[] areas = { "Jungle", "Desert", "Mountain", "Snow" };
		for (int a = 0; a < 4; a++)
		{
			for (int level = 2; level <= 6; level++)
			{
				// Keys take the area's first letter, so jungle level 3 is "JL3".
				PlayerPrefs.SetInt(areas[a][0] + "L" + level, 1);
				s.Do("send MenuManager " + areas[a] + "Levels", "frames 1");
				for (int other = 2; other <= 6; other++)
				{
					bool open = other <= level;
					// Button N pairs with lock N - 1, and every button up to the newest key must
					// show.
					Assert.Equal((open, !open), (Obj(areas[a][0] + "Level" + other).activeSelf, Obj(areas[a][0] + "Lock" + (other - 1)).activeSelf));
				}
			}
		}
	}

	[Fact]
	public void ClassicLevelSelectOpensEachLevelOnlyByItsKey()
	{
		for (int level = 2; level <= 5; level++)
		{
			// Each level gets a fresh classic session, so only its own key is set.
			Session s = Game(classic: true);
			PlayerPrefs.SetInt("L" + level, 1);
			s.Do("load 1", "frames 1");
			for (int other = 2; other <= 5; other++)
			{
				Assert.Equal((other == level, other != level), (Drawn("GL" + other + "Tex"), Drawn("lockTex" + other)));
			}
			s.Do("click GL" + level + "Tex", "frames 1");
			// Clicking level N loads scene N + 1.
			Assert.Equal(level + 1, Application.loadedLevel);
		}
	}

	[Fact]
	public void GunStoreAndCameraPositionsWrapOrHold()
	{
		Session s = Game();
		// From Snow, SwapeCamPos gives an index of 1.
		s.Do("frames 1", "send CamRotate Snow", "send CamRotate SwapeCamPos");
		MenuManager menu = Get<MenuManager>("MenuManager");
		Assert.Equal(1, menu.SwapeLevels);
		// Two PrevLevel sends end at 0, but a PrevLevel through MenuManager then gives 1.
		s.Do("send CamRotate SwapeCamPos", "send CamRotate PrevLevel", "send CamRotate PrevLevel");
		Assert.Equal(0, menu.SwapeLevels);
		s.Do("send MenuManager PrevLevel");
		Assert.Equal(1, menu.SwapeLevels);
		s.Do("send CamRotate Snow", "send MenuManager NextLevel");
		Assert.Equal(4, menu.SwapeLevels);
		s.Do("load 3", "frames 1", "send GunStoreManager Prev");
		GunStoreManager store = Get<GunStoreManager>("GunStoreManager");
		// Prev from the first gun gives 5, and Next from 5 gives 1.
		Assert.Equal(5, store.GunNo);
		s.Do("send GunStoreManager Next");
		Assert.Equal(1, store.GunNo);
	}

	[Fact]
	public void WolvesSpawnByLevelAndTheLastLevelShowsTheGameCompleted()
	{
		Session s = Game(classic: true);
		// Scenes 2 to 6 spawn 3, 4, 6, 8 and 10 wolves.
		foreach (var (scene, wolves) in new[] { (2, 3), (3, 4), (4, 6), (5, 8), (6, 10) })
		{
			s.Do("load " + scene, "frames 1");
			Assert.Equal(wolves, GameObject.FindGameObjectsWithTag("wolf").Length);
		}
		s.Do("press Fire3", "frames 1", "release Fire3");
		for (int i = 1; i <= 10; i++)
		{
			// Scene 6's ten wolves are shot through the ten spawn points.
			s.Shoot("spawnpoint_" + i);
		}
		s.Do("frames 300");
		Assert.True(Drawn("GamecompletedText"));
		Assert.False(Drawn("nextLevelStyle"));
		Assert.Equal(1, PlayerPrefs.GetInt("L6"));
		s.Do("click mainMenuStyle1", "frames 1");
		// The main menu button loads scene 0 and sets the time scale back to 1.
		Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
	}
}
