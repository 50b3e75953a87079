/*
 * Runs the main menu, stretched from a 1280x800 layout to the screen. Start normalizes the stored
 * sound and music strings to "True" or "False", and Update enables the audio source from the music
 * setting each frame and flips a quit panel on Escape. OnGUI then draws either the quit panel,
 * which freezes time and mutes music, or the menu with play, sound, music and store buttons. The
 * toggles store their state in PlayerPrefs, so the audio check in Update picks up a change on the
 * next frame.
 */
using UnityEngine;

public class MainManu : MonoBehaviour {

	public Texture2D BackGroundTex;
	public Rect BackGroundR;

	//title
	public Texture2D titleText;
	public Rect titleR;

	//play
	public GUIStyle playStyle;
	public Rect playR;

	//sound on
	public GUIStyle soundOnStyle;
	public Rect soundOnR;

	//sound off
	public GUIStyle soundOffStyle;
	public Rect soundOffR;

	//music on
	public GUIStyle musicOnStyle;
	public Rect musicOnR;

	//music off
	public GUIStyle musicOffStyle;
	public Rect musicOffR;

	// more games
	public GUIStyle moreStyle;
	public Rect moreR;

	public GUIStyle helpStyle;
	public Rect helpR;

	public Texture2D helppanelText;
	public Rect helppanelR;

	public GUIStyle helpBackStyle;
	public Rect helpBackR;
	private bool togAdd;

	// escape
	public Texture2D EscapeBGText;
	public Rect EscapeR;

	public GUIStyle YesStyel;
	public Rect yesR;

	public GUIStyle noStyle;
	public Rect noR;

	public bool isEscapeClicked;

	public bool ishelp;
	
	/// <summary>
	/// Reference resolution the Rect fields are authored in.
	/// </summary>
	float native_height = 800.0f; 
	float native_width = 1280.0f; 
	
	void Start () {
		isEscapeClicked = false;
		ishelp = false;

		// Anything but "False", including a missing key, is rewritten as "True", so both settings
		// default to on and later checks only meet these two values.
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{

			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
	}
	
	// Update is called once per frame
	void Update () {

		if(PlayerPrefs.GetString("MusicOn") == "True")
		{
			GetComponent<AudioSource>().enabled = true;
		}
		
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			GetComponent<AudioSource>().enabled = false;
		}
	// Each Escape press opens or closes the quit panel.
	if (Input.GetKeyDown (KeyCode.Escape))
		{
			togAdd = true;
			isEscapeClicked = !isEscapeClicked;
		}
	}
	
	void OnGUI()
	{
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		// Example: a 1920x1080 screen gives rx 1.5 and ry 1.35, stretching each Rect by those
		// factors.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		GUI.DrawTexture(BackGroundR,BackGroundTex);
		
		// Update re-enables music from the setting earlier in each frame, and this branch disables
		// it again while the panel is open.
		if(isEscapeClicked == true)
		{
			if(togAdd == true)
			{
				togAdd = false;
			}
			
		
			if(PlayerPrefs.GetString("MusicOn") == "True")
			{
				GetComponent<AudioSource>().enabled = false;
			}
			
			if(PlayerPrefs.GetString("MusicOn") == "False")
			{
				GetComponent<AudioSource>().enabled = false;
			}
			Time.timeScale = 0f;
			GUI.DrawTexture(EscapeR,EscapeBGText);
			if(GUI.Button(yesR,string.Empty,YesStyel))
			{
				Application.Quit();
			}
			
			// Choosing no restores music from the setting and reloads the current scene, whose
			// Start sets isEscapeClicked back to false.
			if(GUI.Button(noR,string.Empty,noStyle))
			{

			
				if(PlayerPrefs.GetString("MusicOn") == "True")
				{
					GetComponent<AudioSource>().enabled = true;
				}
			
				if(PlayerPrefs.GetString("MusicOn") == "False")
				{
					GetComponent<AudioSource>().enabled = false;
				}
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		
		if(isEscapeClicked == false){
			// Reset on every menu frame so time resumes after the panel closes.
			Time.timeScale = 1f;
			GUI.DrawTexture(titleR,titleText);
			
			//play
			if(GUI.Button(playR,string.Empty,playStyle))
			{
				Application.LoadLevel(1);
				
			}
			
			//sound
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				if(GUI.Button(soundOnR,string.Empty,soundOnStyle))
				{
					PlayerPrefs.SetString("SoundOn", "False");
					PlayerPrefs.Save();
				}
			}
			
			else if(PlayerPrefs.GetString("SoundOn") == "False")
			{
				if(GUI.Button(soundOffR,string.Empty,soundOffStyle))
				{
					PlayerPrefs.SetString("SoundOn", "True");
					PlayerPrefs.Save();
				}
			}
			
			//music

			if(PlayerPrefs.GetString("MusicOn") == "True")
			{
				if(GUI.Button(musicOnR,string.Empty,musicOnStyle))
				{
					PlayerPrefs.SetString("MusicOn", "False");
					PlayerPrefs.Save();
				}
			}
			
			else if(PlayerPrefs.GetString("MusicOn") == "False")
			{
				if(GUI.Button(musicOffR,string.Empty,musicOffStyle))
				{
					
					PlayerPrefs.SetString("MusicOn", "True");
					PlayerPrefs.Save();
				}
			}
			
			// Opens an external store page.
			if (GUI.Button(moreR,string.Empty,moreStyle))
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			}
		}
	}
}
