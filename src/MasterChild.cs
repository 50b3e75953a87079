/*
 * Runs one hunting level. Start reads GameMaster.LevelNo to set the countdown and player spawn,
 * finds the UI panels by name and shows the first banner. Update ticks the timer and keeps
 * gameplay objects active while no state flag is set, or switches to the pause panel. LateUpdate
 * counts objects tagged Enemy, updates the labels, sets game over or completion, stores the unlock
 * flag and shows the matching panel. The flags isPaused, isGameOver, isCompleted and isEscaped
 * select the panel, while togle makes a state's ad calls run only once until Resume or No resets
 * it to 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MasterChild: MonoBehaviour
{
	public GameObject pauseButton;
	public Gun _gun1;
	public GunBehaviour _gun2;
	public GameObject pause;
	public GameObject Gameover;
	public GameObject loading;
	public GameObject Escape;
	public GameObject NextLevel;
	public GameObject playmode;
	public GameObject Player;
	public GameObject CFPP;
	public GameObject Radar;
	public Transform JunglePos;
	public Transform DesertPos;
	public Transform MountainPos;
	public Transform SnowPos;
	public UILabel timeLabel;
	public UILabel StagesLabel;
	public float Levelstime;
	public int TotalStqages;
	/// <summary>
	/// Its Inspector contents are used only for TotalStqages in Start; every LateUpdate then
	/// replaces it with all objects tagged Enemy.
	/// </summary>
	public GameObject[] stages;
	/// <summary>
	/// Live count of Enemy-tagged objects; reaching 0 with time left completes the level.
	/// </summary>
	public int RemianedStages;
	public bool isPaused;
	public bool isGameOver;
	public bool isCompleted;
	bool isEscaped;
	/// <summary>
	/// A value of 1 means the ads for the next pause, game over or completion have not run yet. It
	/// is set to 2 after they run, so each shows once per state.
	/// </summary>
	private int togle;
	private float native_width = 1280f;
	private float native_height = 6800f;

	
	// Use this for initialization
	void Start ()
	{
		// Clears any banners left over from the menu or loading screen before Banner1 is created
		// here.
		admob.Admob.Instance().removeNativeBanner("Native1");
		admob.Admob.Instance().removeNativeBanner("Native2");
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
		admob.Admob.Instance().removeBanner("Banner1");
		admob.Admob.Instance().removeBanner("Banner2");

		//***********Admob***********
		admob.Admob.Instance ().initAdmob ("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT_ID", "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT_ID");
		admob.Admob.Instance ().loadInterstitial ();
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0,"Banner1");
		togle = 1;
		TotalStqages = stages.Length;
		// Time limits in seconds per level; a LevelNo outside 1 to 24 leaves Levelstime at its
		// Inspector value. For example, LevelNo 9 gives 120 seconds.
		if (GameMaster.LevelNo == 1) {
			Levelstime = 80;
		} else if (GameMaster.LevelNo == 2) {
			Levelstime = 100;
		} else if (GameMaster.LevelNo == 3) {
			Levelstime = 110;
		} else if (GameMaster.LevelNo == 4) {
			Levelstime = 130;
		} else if (GameMaster.LevelNo == 5) {
			Levelstime = 150;
		} else if (GameMaster.LevelNo == 6) {
			Levelstime = 160;
		}
		if (GameMaster.LevelNo == 7) {
			Levelstime = 80;
		} else if (GameMaster.LevelNo == 8) {
			Levelstime = 100;
		} else if (GameMaster.LevelNo == 9) {
			Levelstime = 120;
		} else if (GameMaster.LevelNo == 10) {
			Levelstime = 140;
		} else if (GameMaster.LevelNo == 11) {
			Levelstime = 160;
		} else if (GameMaster.LevelNo == 12) {
			Levelstime = 170;
		}
		
		if (GameMaster.LevelNo == 13) {
			Levelstime = 70;
		} else if (GameMaster.LevelNo == 14) {
			Levelstime = 90;
		} else if (GameMaster.LevelNo == 15) {
			Levelstime = 110;
		} else if (GameMaster.LevelNo == 16) {
			Levelstime = 130;
		} else if (GameMaster.LevelNo == 17) {
			Levelstime = 150;
		} else if (GameMaster.LevelNo == 18) {
			Levelstime = 160;
		}
		if (GameMaster.LevelNo == 19) {
			Levelstime = 80;
		} else if (GameMaster.LevelNo == 20) {
			Levelstime = 100;
		} else if (GameMaster.LevelNo == 21) {
			Levelstime = 120;
		} else if (GameMaster.LevelNo == 22) {
			Levelstime = 140;
		} else if (GameMaster.LevelNo == 23) {
			Levelstime = 160;
		} else if (GameMaster.LevelNo == 24) {
			Levelstime = 170;
		}
			
		// These name lookups overwrite any Inspector values. GameObject.Find returns only active
		// objects, so these panels must be active when the scene starts; Update hides them
		// afterwards.
		pause = GameObject.Find ("Pause");
		Escape = GameObject.Find ("Escape");
		Gameover = GameObject.Find ("GameOver");
		playmode = GameObject.Find ("PlayMode");
		NextLevel = GameObject.Find ("LevelComplet");
		CFPP = GameObject.Find ("CF-FPP");
		Radar = GameObject.Find ("KGFMapSystem");
		Player = GameObject.FindGameObjectWithTag ("Player");
		isPaused = false;
		isGameOver = false;
		isCompleted = false;
		isEscaped = false;
		Radar.gameObject.SetActive (true);
		
		// The spawn area follows the group of six; for example, LevelNo 14 falls in 13 to 18 and
		// spawns at MountainPos.
		if (GameMaster.LevelNo >= 1 && GameMaster.LevelNo <= 6) {
			Player.transform.position = JunglePos.transform.position;
		} else if (GameMaster.LevelNo >= 7 && GameMaster.LevelNo <= 12) {
			Player.transform.position = DesertPos.transform.position;
		} else if (GameMaster.LevelNo >= 13 && GameMaster.LevelNo <= 18) {
			Player.transform.position = MountainPos.transform.position;
		} else if (GameMaster.LevelNo >= 19 && GameMaster.LevelNo <= 24) {
			Player.transform.position = SnowPos.transform.position;
		}
		
	}

	public void PauSe(){
		isPaused = true;
		pauseButton.SetActive (false);
	
	}
	/// <summary>
	/// Escape is polled here with Input.GetKey, and the flag stays set until No clears it.
	/// </summary>
	void FixedUpdate(){
		if(Input.GetKey (KeyCode.Escape)){
			
			isEscaped = true;
		}
	}
	// Update is called once per frame
	void Update ()
	{
		// Normal play. The countdown runs only in this branch, so pausing or any end state freezes
		// the timer, and the four overlay panels are hidden each frame.
		if (isPaused == false && isGameOver == false && isCompleted == false && isEscaped==false) {
			// Music follows the MusicOn preference string; any value other than "True" or "False"
			// leaves mute unchanged.
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				this.gameObject.GetComponent<AudioSource>().mute = false;
			} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
				this.gameObject.GetComponent<AudioSource>().mute = true;
			}
			Levelstime = Levelstime - Time.deltaTime;
			Player.gameObject.SetActive (true);
			playmode.gameObject.SetActive (true);
			CFPP.gameObject.SetActive (true);
			pause.gameObject.SetActive (false);
			Escape.gameObject.SetActive (false);
			Gameover.gameObject.SetActive (false);
			NextLevel.gameObject.SetActive (false);
			pauseButton.SetActive (true);
	
			isPaused = false;
		}
		// Paused: the player, play UI, camera rig and radar are deactivated, and music is muted
		// whatever MusicOn holds.
		if (isPaused == true) {
			// The pause ads run only on the first paused frame; Resume sets togle back to 1.
			if (togle == 1) {
				admob.Admob.Instance().removeBanner("Banner1");
				admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"Banner2");
				admob.Admob.Instance ().showNativeBannerRelative(new admob.AdSize(300, 320),admob.AdPosition.BOTTOM_LEFT, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/NATIVE_PAUSE_UNIT_ID","Native3");
				AdsManager.Instance.ShowUnityAddAndHeyzapp();
				togle = 2;
			}
			
			
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				this.gameObject.GetComponent<AudioSource>().mute = true;
			} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
				this.gameObject.GetComponent<AudioSource>().mute = true;
			}
			pause.gameObject.SetActive (true);
			Player.gameObject.SetActive (false);
			playmode.gameObject.SetActive (false);
			CFPP.gameObject.SetActive (false);
			Radar.gameObject.SetActive (false);
		} 
	}
	void LateUpdate(){
		// Runs after Update, so the Enemy count, the labels and the end checks all see this
		// frame's timer value.
		stages = GameObject.FindGameObjectsWithTag ("Enemy");
		RemianedStages = stages.Length;
		// Game over and completion use the same one-shot ad swap as pause, but with a different
		// AdsManager call.
		if (isGameOver == true) {
			if (togle == 1) {
				admob.Admob.Instance().removeBanner("Banner1");
				admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"Banner2");
				admob.Admob.Instance ().showNativeBannerRelative(new admob.AdSize(300, 320),admob.AdPosition.BOTTOM_LEFT, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/NATIVE_PAUSE_UNIT_ID","Native3");
				AdsManager.Instance.ShowUnityAdmobApplovin();
				togle = 2;
			}
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				this.gameObject.GetComponent<AudioSource>().mute = true;
			} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
				this.gameObject.GetComponent<AudioSource>().mute = true;
			}
			pauseButton.SetActive (false);
			Player.gameObject.SetActive (false);
			playmode.gameObject.SetActive (false);
			CFPP.gameObject.SetActive (false);
			Radar.gameObject.SetActive (false);
			Gameover.gameObject.SetActive (true);
		}
		if (isCompleted == true) {
			if (togle == 1) {
				admob.Admob.Instance().removeBanner("Banner1");
				admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"Banner2");
				admob.Admob.Instance ().showNativeBannerRelative(new admob.AdSize(300, 320),admob.AdPosition.BOTTOM_LEFT, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/NATIVE_PAUSE_UNIT_ID","Native3");
				AdsManager.Instance.ShowUnityAdmobApplovin();
				togle = 2;
			}
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				this.gameObject.GetComponent<AudioSource>().mute = true;
			} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
				this.gameObject.GetComponent<AudioSource>().mute = true;
			}
			pauseButton.SetActive (false);
			Player.gameObject.SetActive (false);
			NextLevel.gameObject.SetActive (true);
			CFPP.gameObject.SetActive (false);
			Radar.gameObject.SetActive (false);
			playmode.gameObject.SetActive (false);
		}
		// Escape shows its confirmation panel without any ads, but still sets togle to 2.
		if(isEscaped ==true)
		{
			if (togle == 1) {
				togle = 2;
			}
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				this.gameObject.GetComponent<AudioSource>().mute = true;
			} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
				this.gameObject.GetComponent<AudioSource>().mute = true;
			}
			Player.gameObject.SetActive (false);
			CFPP.gameObject.SetActive (false);
			Radar.gameObject.SetActive (false);
			playmode.gameObject.SetActive (false);
			Escape.gameObject.SetActive(true);
		}
		
		// Negative time is clamped to 0 before formatting; for example, 125.7 seconds gives 2
		// minutes and 5 seconds, shown as 2:05.
		int minutes = Mathf.FloorToInt (Mathf.Max (Levelstime, 0) / 60);  
		int seconds = Mathf.FloorToInt (Mathf.Max (Levelstime, 0) - minutes * 60); 
		string niceTime = string.Format ("{0:0}:{1:00}", minutes, seconds);
		timeLabel.text = niceTime;
		
		StagesLabel.text = string.Format ("{0}", RemianedStages);
		
		// Time below zero ends the game, and time above zero with no Enemy-tagged object left
		// completes the level. This check runs every frame, so the unlock key is written again on
		// each frame while the level stays completed.
		if (Levelstime < 0) {
			
			isGameOver = true;
		} else if (Levelstime > 0) {
			if (RemianedStages <= 0) {
				isCompleted = true;
				// Unlocks the next level in the same group, for example LevelNo 8 sets DL3; the
				// sixth level of each group sets AllLevelsUp instead.
				if (GameMaster.LevelNo == 1) {
					PlayerPrefs.SetInt ("JL2", 1);
				} else if (GameMaster.LevelNo == 2) {
					PlayerPrefs.SetInt ("JL3", 1);
				} else if (GameMaster.LevelNo == 3) {
					PlayerPrefs.SetInt ("JL4", 1);
				} else if (GameMaster.LevelNo == 4) {
					PlayerPrefs.SetInt ("JL5", 1);
				} else if (GameMaster.LevelNo == 5) {
					PlayerPrefs.SetInt ("JL6", 1);
				} else if (GameMaster.LevelNo == 6) {
					PlayerPrefs.SetInt ("AllLevelsUp", 1);
				} else if (GameMaster.LevelNo == 7) {
					PlayerPrefs.SetInt ("DL2", 1);
				} else if (GameMaster.LevelNo == 8) {
					PlayerPrefs.SetInt ("DL3", 1);
				} else if (GameMaster.LevelNo == 9) {
					PlayerPrefs.SetInt ("DL4", 1);
				} else if (GameMaster.LevelNo == 10) {
					PlayerPrefs.SetInt ("DL5", 1);
				} else if (GameMaster.LevelNo == 11) {
					PlayerPrefs.SetInt ("DL6", 1);
				} else if (GameMaster.LevelNo == 12) {
					PlayerPrefs.SetInt ("AllLevelsUp", 1);
				} else if (GameMaster.LevelNo == 13) {
					PlayerPrefs.SetInt ("ML2", 1);
				} else if (GameMaster.LevelNo == 14) {
					PlayerPrefs.SetInt ("ML3", 1);
				} else if (GameMaster.LevelNo == 15) {
					PlayerPrefs.SetInt ("ML4", 1);
				} else if (GameMaster.LevelNo == 16) {
					PlayerPrefs.SetInt ("ML5", 1);
				} else if (GameMaster.LevelNo == 17) {
					PlayerPrefs.SetInt ("ML6", 1);
				} else if (GameMaster.LevelNo == 18) {
					PlayerPrefs.SetInt ("AllLevelsUp", 1);
				} else if (GameMaster.LevelNo == 19) {
					PlayerPrefs.SetInt ("SL2", 1);
				} else if (GameMaster.LevelNo == 20) {
					PlayerPrefs.SetInt ("SL3", 1);
				} else if (GameMaster.LevelNo == 21) {
					PlayerPrefs.SetInt ("SL4", 1);
				} else if (GameMaster.LevelNo == 22) {
					PlayerPrefs.SetInt ("SL5", 1);
				} else if (GameMaster.LevelNo == 23) {
					PlayerPrefs.SetInt ("SL6", 1);
				} else if (GameMaster.LevelNo == 24) {
					PlayerPrefs.SetInt ("AllLevelsUp", 1);
				}
				
				
			}
		}
		
	}
	/// <summary>
	/// Reloads the current scene index, which runs Start again with the unchanged static LevelNo.
	/// </summary>
	public void Restart(){
		
		Application.LoadLevel(Application.loadedLevel);
		
	}
	public void menu(){
		admob.Admob.Instance().removeNativeBanner("Native1");
		admob.Admob.Instance().removeNativeBanner("Native2");
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
		admob.Admob.Instance().removeBanner("Banner1");
		admob.Admob.Instance().removeBanner("Banner2");
		// Sets MenuManager.SceneSelection to 0 before returning to build index 0; nextLevel sets
		// it to 1 instead.
		MenuManager.SceneSelection = 0;
		StartCoroutine (WaitForHome ());
	}
	
	/// <summary>
	/// Restores the gameplay ad layout by removing Banner2, showing Banner1 again at top left and
	/// removing the native ads. Resetting togle re-arms the pause ads.
	/// </summary>
	public void Resume(){
		admob.Admob.Instance().removeBanner("Banner2");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0,"Banner1");
		admob.Admob.Instance().removeNativeBanner("Native1");
		admob.Admob.Instance().removeNativeBanner("Native2");
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
		isPaused = false;
		togle = 1;
	}
	
	public void nextLevel(){
		admob.Admob.Instance().removeNativeBanner("Native1");
		admob.Admob.Instance().removeNativeBanner("Native2");
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
		admob.Admob.Instance().removeBanner("Banner1");
		admob.Admob.Instance().removeBanner("Banner2");
		MenuManager.SceneSelection = 1;
		StartCoroutine (WaitForLoading ());
	}
	
	

	/// <summary>
	/// Application.Quit has no effect when running in the editor.
	/// </summary>
	public void Yes(){
		Application.Quit ();
		
	}
	/// <summary>
	/// Clearing isEscaped lets Update resume the countdown on the next frame, and resetting togle
	/// lets the next pause or end state show its ads.
	/// </summary>
	public void No(){
		isEscaped = false;
		togle = 1;
	}
	public void StoreApps(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.huntinggame");
		
	}
	/// <summary>
	/// Waits three seconds, requests the interstitial, then loads build index 0 without waiting for
	/// the interstitial.
	/// </summary>
	IEnumerator WaitForHome()
	{	
		yield return new WaitForSeconds(3);
		AdsManager.Instance.ShowInterstitial();
		Application.LoadLevel(0);
	}
	/// <summary>
	/// Shows the loading panel and a native ad for four seconds, removes the ad, requests an
	/// interstitial and loads build index 0.
	/// </summary>
	IEnumerator WaitForLoading()
	{	
		loading.SetActive (true);
		admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (480, 250),admob.AdPosition.TOP_CENTER, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/NATIVE_LOADING_UNIT_ID","Native3");
		yield return new WaitForSeconds(4);
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
		AdsManager.Instance.ShowInterstitial();
		Application.LoadLevel(0);
		
	}
}
