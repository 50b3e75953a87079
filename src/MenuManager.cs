/*
 * Drives the main menu scene. Start clears and re-shows the ad banners, normalizes the stored
 * sound and music settings, and caches every panel, region page, level button and lock icon by
 * name. Update then rebuilds the whole UI state every frame. The button handlers only change
 * SceneSelection, Hunt, SwapeLevels, togle or PlayerPrefs values, and the next Update turns those
 * into the active panels, pages, level buttons and locks. GameObject.Find only returns active
 * objects, so every named object must be active when Start runs.
 */
using UnityEngine;
public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in the Inspector. Update rewrites its text and color every frame from the "SoundOn"
    /// preference.
    /// </summary>
    public UILabel SoundsLabel;
    /// <summary>
    /// Assigned in the Inspector. Update rewrites it every frame from the "MusicOn" preference.
    /// </summary>
    public UILabel MusicLabel;
    GameObject Menu;
    GameObject LevelS;
    /// <summary>
    /// Region pages. Update activates exactly one of them for SwapeLevels 1 to 4 and hides the
    /// other three.
    /// </summary>
    GameObject JungleLevel,DesertLevel,MountainLevel,SnowLevel;
    GameObject _Camera;
    GameObject SceneButtons;
    GameObject HuntStart;
    GameObject Escaped;

    //Jungle Level
    GameObject JL1,JL2,JL3,JL4,JL5,JL6;
    /// <summary>
    /// Screen selector read by Update: 0 shows the main menu, 1 the level selection and 3 the exit
    /// prompt. Any other value leaves the panels as they were. It is static, so every instance
    /// shares it.
    /// </summary>
    public static int SceneSelection = 0;
    //Jungle Level Lock
    GameObject JLock1,JLock2,JLock3,JLock4,JLock5;
    public bool GamePlay;

    //Desert Level
    GameObject DL1,DL2,DL3,DL4,DL5,DL6;
    //Desert Lock Lock 
    GameObject DLock1,DLock2,DLock3,DLock4,DLock5;
    //Mountain Level0
    GameObject ML1,ML2,ML3,ML4,ML5,ML6;
    //Mountain Lock levels
    GameObject MLock1,MLock2,MLock3,MLock4,MLock5;
    /// <summary>
    /// Region page index: 1 jungle, 2 desert, 3 mountain, 4 snow. NextLevel and PrevLevel clamp it
    /// to 1..4. BackFromHunt sets 5, which matches no branch in Update, so the pages keep their
    /// last state.
    /// </summary>
    public int SwapeLevels;
    //Snow level 
    GameObject SL1,SL2,SL3,SL4,SL5,SL6;
    //Snow lock level
    GameObject SLock1,SLock2,SLock3,SLock4,SLock5;

    /// <summary>
    /// While true, Update hides the scene buttons and shows the hunt start panel. GorForHunt sets
    /// it; BackMenu and BackFromHunt clear it.
    /// </summary>
    public static bool Hunt;
    bool isEscaped;
    /// <summary>
    /// A value of 1 makes the next level-selection frame reset SwapeLevels to jungle. Update then
    /// sets it to 2, so a region the player picks later is not overwritten every frame.
    /// </summary>
    int togle;


    void Start()
    {
        // Removes banners by name so that any shown earlier under these names are gone before new
        // ones are created below.
        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeNativeBanner("Native4");
        admob.Admob.Instance().removeBanner("Banner1");
        admob.Admob.Instance().removeBanner("Banner2");
        // The plugin is initialized, an interstitial is requested and "Banner2" is shown
        // top-right. It is then re-initialized with a second banner unit before "Banner1" is shown
        // top-left, so each banner uses its own unit.
        admob.Admob.Instance().initAdmob("ADMOB_BANNER_UNIT_ID_1", "ADMOB_INTERSTITIAL_UNIT_ID");  
        admob.Admob.Instance().loadInterstitial();
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "Banner2");
        admob.Admob.Instance().initAdmob("ADMOB_BANNER_UNIT_ID_2", "ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "Banner1");

        // Any stored value other than "False", including an unset key, is rewritten as "True".
        // After Start the key therefore holds one of the two strings that Update, Music and Sound
        // compare against.
        if (PlayerPrefs.GetString("SoundOn")=="False")
{
        PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
}
else
{
        PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
}

// The music setting gets the same normalization as sound.
if (PlayerPrefs.GetString("MusicOn")=="False")
{
        PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
}
else
{
        PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
}

        isEscaped=false;
        togle=1;

        // A name that is not found leaves its field null. Update dereferences these fields every
        // frame without checking.
        Escaped=GameObject.Find("Escape");

        Menu = GameObject.Find("MainMenu");
        LevelS = GameObject.Find("LevelSelection");
        SceneButtons=GameObject.Find("Buttons-scene");

        JungleLevel=GameObject.Find("Jungle-Levels");
        DesertLevel=GameObject.Find("Desert-Levels");
        MountainLevel=GameObject.Find("Mountain-Levels");
        SnowLevel=GameObject.Find("Snow-Levels");

        HuntStart=GameObject.Find("HuntingStart");

        // Found by tag rather than by name. Every screen branch in Update keeps it active.
        _Camera =GameObject.FindGameObjectWithTag("menuCam");

        //Jungle Level variables
        JL1 = GameObject.Find("JLevel1");
        // JL1, DL1, ML1 and SL1 are looked up but never toggled here, so the first level of each
        // region stays as the scene set it.
        JL2 = GameObject.Find("JLevel2");
        JL3 = GameObject.Find("JLevel3");
        JL4 = GameObject.Find("JLevel4");
        JL5 = GameObject.Find("JLevel5");
        JL6 = GameObject.Find("JLevel6");
        //Jungle Level lock variables 
        JLock1 = GameObject.Find("JLock1");
        JLock2 = GameObject.Find("JLock2");
        JLock3 = GameObject.Find("JLock3");
        JLock4 = GameObject.Find("JLock4");
        JLock5 = GameObject.Find("JLock5");

        //Desert Level variables 
        DL1 = GameObject.Find("DLevel1");
        DL2 = GameObject.Find("DLevel2");
        DL3 = GameObject.Find("DLevel3");
        DL4 = GameObject.Find("DLevel4");
        DL5 = GameObject.Find("DLevel5");
        DL6 = GameObject.Find("DLevel6");
        //Desert lock variables
        DLock1 =GameObject.Find("DLock1");
        DLock2 =GameObject.Find("DLock2");
        DLock3 =GameObject.Find("DLock3");
        DLock4 =GameObject.Find("DLock4");
        DLock5 =GameObject.Find("DLock5");
        //Mountains Level variables
        ML1 = GameObject.Find("MLevel1");
        ML2 = GameObject.Find("MLevel2");
        ML3 = GameObject.Find("MLevel3");
        ML4 = GameObject.Find("MLevel4");
        ML5 = GameObject.Find("MLevel5");
        ML6 = GameObject.Find("MLevel6");
        //Mountains Lock variables
        MLock1 = GameObject.Find("MLock1");
        MLock2 = GameObject.Find("MLock2");
        MLock3 = GameObject.Find("MLock3");
        MLock4 = GameObject.Find("MLock4");
        MLock5 = GameObject.Find("MLock5");

        //Snow Level
        SL1 = GameObject.Find("SLevel1");
        SL2 = GameObject.Find("SLevel2");
        SL3 = GameObject.Find("SLevel3");
        SL4 = GameObject.Find("SLevel4");
        SL5 = GameObject.Find("SLevel5");
        SL6 = GameObject.Find("SLevel6");

        //Snow locks
        SLock1 = GameObject.Find("SLock1");
        SLock2 = GameObject.Find("SLock2");
        SLock3 = GameObject.Find("SLock3");
        SLock4 = GameObject.Find("SLock4");
        SLock5 = GameObject.Find("SLock5");

    }

    
    /// <summary>
    /// Opens the level selection on the next Update. If togle is still 1, that same frame also
    /// resets the page to jungle.
    /// </summary>
    public void Play()
    {
        
        SceneSelection = 1;
    }

    /// <summary>
    /// Returns to the main menu and leaves hunting mode. SwapeLevels and togle are left unchanged.
    /// </summary>
    public void BackMenu()
    {
        SceneSelection = 0;
        Hunt = false;
    }


    /// <summary>
    /// Reapplies all state from fields and PlayerPrefs every frame. Changes made by the handlers
    /// appear one frame later, and a manual SetActive on these objects is overwritten.
    /// </summary>
    void Update()
    {

        // The preference is read every frame rather than cached, so the labels follow Music and
        // Sound right away.
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            SoundsLabel.text = "Sound On";
            SoundsLabel.color = Color.green;
        }
        else if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            SoundsLabel.color = Color.red; 
            SoundsLabel.text = "Sound Off";
            // The font size is only set in the off state, so after switching back on the label
            // keeps size 33.
            SoundsLabel.fontSize = 33;
        }


        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            MusicLabel.color = Color.green;
            MusicLabel.text = "Music On";
        }
        else if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            MusicLabel.color = Color.red;
            MusicLabel.text = "Music Off";
            MusicLabel.fontSize = 33;
        }

        // GetKey is true on every frame the key is held, and Unity reports the Android back button
        // as Escape. Either forces the exit prompt.
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneSelection = 3;
        }

        if (SceneSelection == 0)
        {

            

            // Music is controlled by muting the AudioSource on this same GameObject.
            if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                gameObject.GetComponent<AudioSource>().mute = false;
            }
            else if (PlayerPrefs.GetString("MusicOn") == "False")
            {
                gameObject.GetComponent<AudioSource>().mute = true;
            }


            



            // Only the panels change here. The Hunt and region blocks below still run in every
            // screen.
            LevelS.gameObject.SetActive(false);
            Menu.gameObject.SetActive(true);

            _Camera.gameObject.SetActive(true);
            Escaped.gameObject.SetActive(false);
        }
        else if (SceneSelection == 1)
        {
            
            if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                    
                gameObject.GetComponent<AudioSource>().mute = false;
            }
            else if (PlayerPrefs.GetString("MusicOn") == "False")
            {
                gameObject.GetComponent<AudioSource>().mute = true;
            }
            
            // Example: Start, then Play, shows jungle and sets togle to 2. If the player picks
            // snow (4), then BackMenu and Play, snow is still shown. Going through No instead sets
            // togle back to 1, and jungle is shown again.
            if (togle ==1)
            {
                SwapeLevels=1;
                togle =2;
            }

            LevelS.gameObject.SetActive(true);
            Menu.gameObject.SetActive(false);

            _Camera.gameObject.SetActive(true);
            Escaped.gameObject.SetActive(false);
        }
        else if (SceneSelection == 3)
        {

            // In the exit prompt the music is muted whichever way the setting reads. No returns to
            // screen 0, which restores it.
            if (PlayerPrefs.GetString("MusicOn") == "True")
            {

                gameObject.GetComponent<AudioSource>().mute = true;
            }
            else if (PlayerPrefs.GetString("MusicOn") == "False")
            {
                gameObject.GetComponent<AudioSource>().mute = true;
            }

            Menu.gameObject.SetActive(false);
                               

            _Camera.gameObject.SetActive(true);
            LevelS.gameObject.SetActive(false);
            Escaped.gameObject.SetActive(true);
        }

        // The two blocks together hide the scene buttons and show the hunt start panel while Hunt
        // is true, and do the reverse otherwise.
        if (Hunt)
        {
            
            SceneButtons.gameObject.SetActive(false);
        }
        else 
        {
            SceneButtons.gameObject.SetActive(true);
        }

        if (!Hunt)
        {
            SceneButtons.gameObject.SetActive(true);
            HuntStart.gameObject.SetActive(false);
        }
        else 
        {
            HuntStart.gameObject.SetActive(true);
        }

        // Each page shows level buttons 2 to 6 when the PlayerPrefs int for that level is 1, and
        // shows the matching lock otherwise. An unset key reads as 0 and counts as locked.
        if (SwapeLevels == 1)
        {
            JungleLevel.gameObject.SetActive(true);
            DesertLevel.gameObject.SetActive(false);
            SnowLevel.gameObject.SetActive(false);
            MountainLevel.gameObject.SetActive(false);

            // Example: with "JL2" = 1 and "JL3" unset, JL2 shows and JLock1 hides, while JL3 stays
            // hidden behind JLock2.
            if (PlayerPrefs.GetInt("JL2")==1)
            {
                JL2.gameObject.SetActive(true);
                JLock1.gameObject.SetActive(false);

            }
            else
            {
                JL2.gameObject.SetActive(false);
                JLock1.gameObject.SetActive(true);
            }

            if (PlayerPrefs.GetInt("JL3")==1)
            {
                JL3.gameObject.SetActive(true);
                JLock2.gameObject.SetActive(false);
                    
                }
                else
                {
                JLock2.gameObject.SetActive(true);
                    JL3.gameObject.SetActive(false);
                }


            if (PlayerPrefs.GetInt("JL4")==1)
            {
                JL4.gameObject.SetActive(true);
                JLock3.gameObject.SetActive(false);

            }
            else
            {
                JLock3.gameObject.SetActive(true);
                JL4.gameObject.SetActive(false);
            }


            if (PlayerPrefs.GetInt("JL5")==1)
            {
                JL5.gameObject.SetActive(true);
                JLock4.gameObject.SetActive(false);

            }
            else
            {
                JLock4.gameObject.SetActive(true);
                JL5.gameObject.SetActive(false);
            }


            if (PlayerPrefs.GetInt("JL6") == 1)
            {
                JL6.gameObject.SetActive(true);
                JLock5.gameObject.SetActive(false);

            }
            else
            {
                JLock5.gameObject.SetActive(true);
                JL6.gameObject.SetActive(false);
            }

        }
        else if (SwapeLevels == 2)
        {
            // The desert page uses keys "DL2" to "DL6" with DLock1 to DLock5.
            DesertLevel.gameObject.SetActive(true);
            JungleLevel.gameObject.SetActive(false);
            MountainLevel.gameObject.SetActive(false);
            SnowLevel.gameObject.SetActive(false);


            if (PlayerPrefs.GetInt("DL2") == 1)
            {
                DL2.gameObject.SetActive(true);
                DLock1.gameObject.SetActive(false);

            }
            else
            {
                DL2.gameObject.SetActive(false);
                DLock1.gameObject.SetActive(true);
            }


            if (PlayerPrefs.GetInt("DL3") == 1)
            {
                DL3.gameObject.SetActive(true);
                DLock2.gameObject.SetActive(false);

            }
            else
            {
                DLock2.gameObject.SetActive(true);
                DL3.gameObject.SetActive(false);
            }


            if (PlayerPrefs.GetInt("DL4") == 1)
            {
                DL4.gameObject.SetActive(true);
                DLock3.gameObject.SetActive(false);

            }
            else
            {
                DLock3.gameObject.SetActive(true);
                DL4.gameObject.SetActive(false);
            }


            if (PlayerPrefs.GetInt("DL5") == 1)
            {
                DL5.gameObject.SetActive(true);
                DLock4.gameObject.SetActive(false);

            }
            else
            {
                DLock4.gameObject.SetActive(true);
                DL5.gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("DL6") == 1)
            {
                DL6.gameObject.SetActive(true);
                DLock5.gameObject.SetActive(false);

            }
            else
            {
                DLock5.gameObject.SetActive(true);
                DL6.gameObject.SetActive(false);
            }

        }
        else if (SwapeLevels == 3)
        {
            // The mountain page uses keys "ML2" to "ML6" with MLock1 to MLock5.
            MountainLevel.gameObject.SetActive(true);
            JungleLevel.gameObject.SetActive(false);
            DesertLevel.gameObject.SetActive(false);
            SnowLevel.gameObject.SetActive(false);


            if (PlayerPrefs.GetInt("ML2") == 1)
            {
                ML2.gameObject.SetActive(true);
                MLock1.gameObject.SetActive(false);

            }
            else
            {
                ML2.gameObject.SetActive(false);
                MLock1.gameObject.SetActive(true);
            }


            if (PlayerPrefs.GetInt("ML3") == 1)
            {
                ML3.gameObject.SetActive(true);
                MLock2.gameObject.SetActive(false);

            }
            else
            {
                MLock2.gameObject.SetActive(true);
                ML3.gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("ML4") == 1)
            {
                ML4.gameObject.SetActive(true);
                MLock3.gameObject.SetActive(false);

            }
            else
            {
                MLock3.gameObject.SetActive(true);
                ML4.gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("ML5") == 1)
            {
                ML5.gameObject.SetActive(true);
                MLock4.gameObject.SetActive(false);

            }
            else
            {
                MLock4.gameObject.SetActive(true);
                ML5.gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("ML6") == 1)
            {
                ML6.gameObject.SetActive(true);
                MLock5.gameObject.SetActive(false);

            }
            else
            {
                MLock5.gameObject.SetActive(true);
                ML6.gameObject.SetActive(false);
            }

        }
        else if (SwapeLevels == 4)
        {
            // The snow page uses keys "SL2" to "SL6" with SLock1 to SLock5.
            SnowLevel.gameObject.SetActive(true);
            JungleLevel.gameObject.SetActive(false);
            DesertLevel.gameObject.SetActive(false);
            MountainLevel.gameObject.SetActive(false);


            if (PlayerPrefs.GetInt("SL2") == 1)
            {
                SL2.gameObject.SetActive(true);
                SLock1.gameObject.SetActive(false);

            }
            else
            {
                SL2.gameObject.SetActive(false);
                SLock1.gameObject.SetActive(true);
            }


            if (PlayerPrefs.GetInt("SL3") == 1)
            {
                SL3.gameObject.SetActive(true);
                SLock2.gameObject.SetActive(false);

            }
            else
            {
                SLock2.gameObject.SetActive(true);
                SL3.gameObject.SetActive(false);
            }


            if (PlayerPrefs.GetInt("SL4") == 1)
            {
                SL4.gameObject.SetActive(true);
                SLock3.gameObject.SetActive(false);

            }
            else
            {
                SLock3.gameObject.SetActive(true);
                SL4.gameObject.SetActive(false);
            }


            if (PlayerPrefs.GetInt("SL5") == 1)
            {
                SL5.gameObject.SetActive(true);
                SLock4.gameObject.SetActive(false);

            }
            else
            {
                SLock4.gameObject.SetActive(true);
                SL5.gameObject.SetActive(false);
            }


            if (PlayerPrefs.GetInt("SL6") == 1)
            {
                SL6.gameObject.SetActive(true);
                SLock5.gameObject.SetActive(false);

            }
            else
            {
                SLock5.gameObject.SetActive(true);
                SL6.gameObject.SetActive(false);
            }


        }

    }

    /// <summary>
    /// The region block in Update runs whatever SceneSelection is, so the page switches on the next
    /// frame even if the level selection panel is hidden.
    /// </summary>
    public void JungleLevels()
    {
        SwapeLevels = 1;
    }

    public void DesertLevels()
    {
        SwapeLevels = 2;
    }

    public void MountainLevels()
    {
        SwapeLevels = 3;
    }

    public void SnowLevels()
    {
        SwapeLevels = 4;
    }

    /// <summary>
    /// Example: from 3 this gives 4, and from 4 it gives 5, which is clamped back to 4. After
    /// BackFromHunt's 5, one call gives 6 and lands on 4.
    /// </summary>
    public void NextLevel()
    {
        SwapeLevels++;
        if (SwapeLevels > 4)
        {
            SwapeLevels = 4;
        }
        
    }
    /// <summary>
    /// From 1 it stays at 1. From BackFromHunt's 5 it gives 4, the snow page.
    /// </summary>
    public void PrevLevel()
    {
        SwapeLevels--;
        if (SwapeLevels < 1)
        {
            SwapeLevels = 1;
        }
    }
    /// <summary>
    /// Enters hunting mode, removes the "Native3" native banner and resets to the jungle page.
    /// </summary>
    public void GorForHunt()
    {
      Hunt = true;
      admob.Admob.Instance().removeNativeBanner("Native3");
      SwapeLevels = 1;
    }
    /// <summary>
    /// Hides HuntStart now instead of waiting a frame. SwapeLevels 5 matches no page branch, so the
    /// region pages stay as they were.
    /// </summary>
    public void BackFromHunt()
    {
        Hunt = false;
        SwapeLevels = 5;
        HuntStart.gameObject.SetActive(false);
    }

    public void GunShow()
    {
        // Loads the scene at build index 3 with the older LoadLevel API. The static SceneSelection
        // and Hunt keep their values when this menu loads again.
        Application.LoadLevel(3);
    }


    public void StoreApps()
    {
        // Opens an external store listing through the platform's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.huntinggame");
    }

    public void MoreGames()
    {
        // Opens a second store listing in the same way.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
    }

    public void Yes()
    {
        // Ends the application. This has no effect in the Unity editor.
        Application.Quit();
    }

    public void No()
    {
        // Cancels the exit prompt and returns to the menu. Resetting togle makes the next Play
        // start on the jungle page.
        togle = 1;
        SceneSelection = 0;

    }

    /// <summary>
    /// Flips "MusicOn" between "True" and "False"; any other value is left as is. The AudioSource
    /// follows on the next Update in screens 0 and 1.
    /// </summary>
    public void Music()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Flips "SoundOn" the same way. In this file only the label reads it.
    /// </summary>
    public void Sound()
    {
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn" ,"True");
            PlayerPrefs.Save();
        }
    }

    
}
