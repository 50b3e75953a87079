/*
 * Plays the menus and wolf levels of the classic build list through a scripted session and checks
 * what the host records. Each test starts from Game(classic: true) and drives it with s.Do steps:
 * frames, clicks on drawn styles, key presses and button presses, scene loads and sent messages.
 * It then asserts on stored PlayerPrefs, on which IMGUI styles were drawn, on the enabled state of
 * the audio and input components, on the loaded level, on the time scale and on the quit request.
 */
using UnityEngine;
using Xunit;
using static Play;

// One test a job of the first menus' build list (`classic`), played through the host.
public class ClassicJobs
{
	[Fact]
	public void ImguiMenuFlipsSettingsAndAsksBeforeQuitting()
	{
		Session s = Game(classic: true);
		s.Do("frames 1", "click soundOnStyle", "frames 1", "click musicOnStyle", "frames 2");
		// After one click each, both settings read back as the string "False" and their off styles
		// are drawn in place of the on ones.
		Assert.Equal(("False", "False"), (PlayerPrefs.GetString("SoundOn"), PlayerPrefs.GetString("MusicOn")));
		Assert.True(Drawn("soundOffStyle") && Drawn("musicOffStyle"));
		Assert.False(Get<AudioSource>("Menu").enabled);
		s.Do("click musicOffStyle", "frames 2");
		Assert.True(Get<AudioSource>("Menu").enabled);
		// Escape pauses the menu: time scale 0, the escape dialog drawn, the play button gone and
		// the music disabled.
		s.Do("key Escape", "frames 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Drawn("EscapeBGText"));
		Assert.False(Drawn("playStyle") || Get<AudioSource>("Menu").enabled);
		s.Do("click noStyle", "frames 2");
		// A count of two means the start-up load plus the reload that noStyle caused.
		Assert.Equal(2, Engine.Events.FindAll(e => e == "scene 0 \"menu\" loaded").Count);
		Assert.Equal(1f, Time.timeScale);
		s.Do("click moreStyle", "frames 1", "click playStyle", "frames 1");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Studio", Engine.Events);
		Assert.Equal(1, Application.loadedLevel);
		s.Do("load 0", "frames 1", "key Escape", "frames 1", "click YesStyel", "frames 1");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void NguiMenuFlipsSettingsSwapsButtonsAndTweensPanels()
	{
		Session s = Game(classic: true);
		// A stored value that is neither "True" nor "False" is set first, so the asserts show what
		// the MusicOn message writes.
		PlayerPrefs.SetString("MusicOn", "maybe");
		s.Do("frames 1", "send MenuNGUI MusicOn", "send MenuNGUI SoundOn");
		AudioSource music = Get<AudioSource>("Menu");
		Assert.Equal(("False", "False"), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn")));
		Assert.Equal((0f, 1f), (Get<UIWidget>("Button-music-on").alpha, Get<UIWidget>("Button-music-off").alpha));
		Assert.True(music.mute);
		s.Do("send MenuNGUI MusicOff", "send MenuNGUI SoundOff");
		Assert.Equal(("True", "True"), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn")));
		Assert.Equal((0f, 1f), (Get<UIWidget>("Button-sound-off").alpha, Get<UIWidget>("Button-sound-on").alpha));
		Assert.False(music.mute);
		// Twenty frames, a third of a second at 60 frames a second, let the panel scales settle at
		// one and zero.
		s.Do("send MenuNGUI HelpGame", "frames 20");
		Assert.Equal((Vector3.one, Vector3.zero), (Obj("Panel-Help").transform.localScale, Obj("Main-Menu").transform.localScale));
		s.Do("send MenuNGUI Back", "frames 20", "key Escape", "frames 20");
		Assert.Equal((Vector3.one, Vector3.zero), (Obj("Panel-quit").transform.localScale, Obj("Main-Menu").transform.localScale));
		s.Do("send MenuNGUI noQuit", "frames 20");
		Assert.Equal((Vector3.zero, Vector3.one), (Obj("Panel-quit").transform.localScale, Obj("Main-Menu").transform.localScale));
		Assert.False(music.mute);
		s.Do("send MenuNGUI MoreGames", "send MenuNGUI PlayGame", "frames 1");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=sampledevstudio&hl=en", Engine.Events);
		Assert.Equal(1, Application.loadedLevel);
		// No frame follows QuitTheGame, so the message itself sets the quit request.
		s.Do("load 0", "send MenuNGUI QuitTheGame");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void LevelSelectLoadsUnlockedLevelsAndShowsPadlocks()
	{
		Session s = Game(classic: true);
		// Only L2 is stored, so level 2 is open and level 3 keeps its padlock; MusicOn "False"
		// leaves the selection music disabled.
		PlayerPrefs.SetInt("L2", 1);
		PlayerPrefs.SetString("MusicOn", "False");
		s.Do("load 1", "frames 1");
		Assert.False(Get<AudioSource>("LevelSelection").enabled);
		Assert.True(Drawn("GL2Tex") && Drawn("lockTex3"));
		Assert.False(Drawn("lockTex2"));
		s.Do("click menuTex", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
		s.Do("load 1", "frames 1", "click nextText", "frames 1");
		Assert.Equal(2, Application.loadedLevel);
		PlayerPrefs.SetInt("L6", 1);
		s.Do("load 1", "frames 2");
		Assert.Equal(1, Application.loadedLevel);
		// With L6 stored, the test expects a click on the sixth level's button to end on scene 0.
		s.Do("click GL6Tex", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void WolfLevelPausesAsksAndIsCompletedWhenNoWolfIsLeft()
	{
		Session s = Game(classic: true);
		s.Do("load 2", "frames 1", "click pauseStyle", "frames 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Get<FPSInputController>("Player").enabled);
		Assert.True(Drawn("MainMenuStyel") && Drawn("RestartStyel"));
		s.Do("click ResumeStyle", "frames 1", "key Escape", "frames 1");
		Assert.False(Get<FPSInputController>("Player").enabled);
		Assert.True(Drawn("EscapeBGText") && Drawn("YesStyel"));
		s.Do("click noStyle", "frames 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Get<FPSInputController>("Player").enabled);
		// Fire3 is held for one frame. Then each of the three spawn points is shot, and 300 frames
		// (five seconds at 60 frames a second) follow before completion is checked.
		s.Do("press Fire3", "frames 1", "release Fire3");
		for (int i = 1; i <= 3; i++)
		{
			s.Shoot("spawnpoint_" + i);
		}
		s.Do("frames 300");
		Assert.True(Get<LevelCompeletedOrGameOver>("LevelManager").Complt);
		Assert.Equal(1, PlayerPrefs.GetInt("L2"));
		Assert.True(Drawn("levelcompletedText") && Drawn("mainMenuStyle1"));
		s.Do("click nextLevelStyle", "frames 1");
		Assert.Equal((3, 1f), (Application.loadedLevel, Time.timeScale));
	}

	[Fact]
	public void WolfLevelIsLostWhenTheHealthBarFallsBelowZero()
	{
		Session s = Game(classic: true);
		s.Do("load 3", "frames 1");
		// Forcing the health bar's width below zero brings the game-over screen on the next frame.
		Get<LevelCompeletedOrGameOver>("LevelManager").healthR.width = -1;
		s.Do("frames 1");
		Assert.True(Drawn("gameOverText") && Drawn("restartStyle"));
		Assert.False(Get<FPSInputController>("Player").enabled);
		s.Do("click mainMenuStyle", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
		// Sending Restart right after loading level 3 is expected to leave the game on scene 0.
		s.Do("load 3", "send GameOver Restart", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
	}
}
