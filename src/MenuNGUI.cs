/*
 * Controls an NGUI main menu. It normalises the SoundOn and MusicOn preference strings and
 * switches between the main, help and quit panels with forward and reverse TweenScale plays. It
 * also swaps the on/off button pairs by alpha and mutes the menu's AudioSource according to
 * MusicOn. Each preference change is saved at once, and the gun reads SoundOn as the string
 * "True".
 */
using UnityEngine;

public class MenuNGUI : MonoBehaviour {

public bool isEscapeClicked;
    bool togAdd;
    float timer = 10f;
	bool timeToggle;
	
	public void Start()
    {
		// Anything other than "False", including an unset key, is rewritten as "True", so later
		// checks compare only these two strings.
		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			PlayerPrefs.SetString("SoundOn","False");
		    PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
		    PlayerPrefs.Save();
		}
		if(PlayerPrefs.GetString("MusicOn")=="False")
		{
			PlayerPrefs.SetString("MusicOn","False");
		    PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
		    PlayerPrefs.Save();
		}

	}
    public void Awake()
    {
      
    }
    void Update()
    {
       // Escape opens the quit panel: the forward play grows Panel-quit while the reverse plays
       // shrink the help and main menu panels.
       if (Input.GetKeyDown(KeyCode.Escape))
            {
                togAdd = true;
				GameObject.Find("Panel-Help").GetComponent<TweenScale>().PlayReverse();
                GameObject.Find("Panel-quit").GetComponent<TweenScale>().PlayForward();
				GameObject.Find("Main-Menu").GetComponent<TweenScale>().PlayReverse();
            }
  
    }
    /// <summary>
    /// Mutes only on the exact strings; the normalisation in Start ensures one of them applies.
    /// </summary>
    public void music()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                    GetComponent<AudioSource>().mute = false;
            }
        if (PlayerPrefs.GetString("MusicOn") == "False")
            {
                    GetComponent<AudioSource>().mute = true;
            }
    }

	public void PlayGame()
	{
		Debug.Log("Aplicsation load nrxt");
     	// Loads the scene at build index 1.
     	Application.LoadLevel(1);
	}

	/// <summary>
	/// The on button turns music off. It hides itself, shows the off button, flips MusicOn to
	/// "False" and re-applies muting. If the key is already "False", only the buttons change.
	/// </summary>
	public void MusicOn()
	{
	   	GameObject.Find("Button-music-on").GetComponent<UIWidget>().alpha = 0;
		GameObject.Find("Button-music-off").GetComponent<UIWidget>().alpha = 1;
		if(PlayerPrefs.GetString("MusicOn")=="True")
		 {
		 	Debug.Log("Music is on");
		 	PlayerPrefs.SetString("MusicOn","False");
     	 	PlayerPrefs.Save();
     	 	music();
		 } 
	}
	
	public void MusicOff()
	{
	   	GameObject.Find("Button-music-off").GetComponent<UIWidget>().alpha = 0;
		GameObject.Find("Button-music-on").GetComponent<UIWidget>().alpha = 1;
	      if(PlayerPrefs.GetString("MusicOn")=="False")
		 {
		  	Debug.Log("Music off he");
		  	PlayerPrefs.SetString("MusicOn","True");
     	  	PlayerPrefs.Save();
     	  	music();
		 }    
	}
	
	/// <summary>
	/// Same pattern for sound effects, but nothing is muted here; the gun reads the new value when
	/// it fires.
	/// </summary>
	public void SoundOn()
	{
		GameObject.Find("Button-sound-on").GetComponent<UIWidget>().alpha = 0;
		GameObject.Find("Button-sound-off").GetComponent<UIWidget>().alpha = 1;
		if(PlayerPrefs.GetString("SoundOn")=="True")
		{
				Debug.Log("SoundOn");
				PlayerPrefs.SetString("SoundOn","False");
     	  		PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Unlike SoundOn, this writes "True" without checking the current value.
	/// </summary>
	public void SoundOff()
	{
	    GameObject.Find("Button-sound-off").GetComponent<UIWidget>().alpha = 0;
		GameObject.Find("Button-sound-on").GetComponent<UIWidget>().alpha = 1;
	    Debug.Log("SoundOff");
		PlayerPrefs.SetString("SoundOn","True");
		PlayerPrefs.Save();
	}
	public void MoreGames()
	{
        // Opens an external store page in the system browser.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=sampledevstudio&hl=en");
	}
	   
    public void HelpGame()
    {
        GameObject.Find("Panel-quit").GetComponent<TweenScale>().PlayReverse();
        GameObject.Find("Main-Menu").GetComponent<TweenScale>().PlayReverse();
        GameObject.Find("Panel-Help").GetComponent<TweenScale>().PlayForward();
	}
	public void Back()
	{
	   GameObject.Find("Panel-quit").GetComponent<TweenScale>().PlayReverse();
       GameObject.Find("Panel-Help").GetComponent<TweenScale>().PlayReverse();
       GameObject.Find("Main-Menu").GetComponent<TweenScale>().PlayForward();
	}
	 
    public void QuitTheGame()
    {
        // Application.Quit is ignored in the editor, where only the log line shows.
        Application.Quit();
        Debug.Log("Quit");
    }
    /// <summary>
    /// Dismissing the quit panel re-applies the stored mute setting and returns to the main menu
    /// panel.
    /// </summary>
    public void noQuit()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                    GetComponent<AudioSource>().mute = false;
            }
        if (PlayerPrefs.GetString("MusicOn") == "False")
            {
                    GetComponent<AudioSource>().mute = true;
            }

        GameObject.Find("Panel-quit").GetComponent<TweenScale>().PlayReverse();
        GameObject.Find("Panel-Help").GetComponent<TweenScale>().PlayReverse();
        GameObject.Find("Main-Menu").GetComponent<TweenScale>().PlayForward();

    }
}
