/*
 * Draws a level-select screen laid out for 1280x800 and stretched to the real screen, after
 * switching the audio source on or off from the stored music setting at start. Background, menu,
 * next and level-one buttons are always shown. Levels two to six each show a button only when
 * their stored unlock flag is 1; levels two to five draw a lock image in its place otherwise. Each
 * button loads a scene by build index.
 */
using UnityEngine;

public class LevelSelection_D : MonoBehaviour {

	public GUIStyle menuTex;
	public Rect menuR;

	public GUIStyle nextText;
	public Rect nextR;

	public Texture2D mainBg1Tex;
	public Rect mainBg1R;

	// level 1
	public Texture2D LevelBg1Tex;
	public Rect LevelBg1R;
	public GUIStyle GL1Tex;
	public Rect GL1R;


	// level 2
	public GUIStyle GL2Tex;
	public Rect GL2R;
	public Texture2D lockTex2;
	public Rect lockR2;

	// level 3
	public GUIStyle GL3Tex;
	public Rect GL3R;
	public Texture2D lockTex3;
	public Rect lockR3;

	// level 4
	public GUIStyle GL4Tex;
	public Rect GL4R;
	public Texture2D lockTex4;
	public Rect lockR4;

	// level 5
	public GUIStyle GL5Tex;
	public Rect GL5R;
	public Texture2D lockTex5;
	public Rect lockR5;

	// level 6
	public GUIStyle GL6Tex;
	public Rect GL6R;
	public Texture2D lockTex6;
	public Rect lockR6;

	// level 7
	public GUIStyle GL7Tex;
	public Rect GL7R;
	public Texture2D lockTex7;
	public Rect lockR7;

	// level 8
	public GUIStyle GL8Tex;
	public Rect GL8R;
	public Texture2D lockTex8;
	public Rect lockR8;

	public int ab;

	/// <summary>
	/// Reference resolution the Rect fields are authored in; OnGUI scales by the screen's ratio to
	/// these values.
	/// </summary>
	float native_height = 800.0f; 
	float native_width = 1280.0f; 
	
	void Start () {
		// A missing key returns an empty string, which matches neither test, so the audio source
		// keeps its scene setting.
		if(PlayerPrefs.GetString("MusicOn") == "True")
		{
			GetComponent<AudioSource>().enabled = true;
		}
		
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			GetComponent<AudioSource>().enabled = false;
		}
		ab = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		// Example: a 1920x1080 screen gives rx 1.5 and ry 1.35, so a Rect at x 100 lands at 150
		// pixels; aspect ratio is not preserved.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		GUI.DrawTexture(mainBg1R,mainBg1Tex);
		GUI.DrawTexture(LevelBg1R,LevelBg1Tex);
		
		// Buttons use an empty label, so their style images carry all the visuals; GUI.Button
		// returns true on the frame of a click.
		if(GUI.Button(menuR,string.Empty,menuTex))
		{
			Application.LoadLevel(0);
		}
		
		if(GUI.Button(nextR,string.Empty,nextText))
		{
			Application.LoadLevel(2);
		}
		
		if(GUI.Button(GL1R,string.Empty,GL1Tex))
		{
			Application.LoadLevel(2);
		}
		// GetInt returns 0 for a missing key, so a level stays locked until its flag is stored as
		// 1.
		if(PlayerPrefs.GetInt("L2") == 1){

			if(GUI.Button(GL2R,string.Empty,GL2Tex)){
				Application.LoadLevel(3);
			}
		}
		else
		{
			GUI.DrawTexture(lockR2,lockTex2);
		}
		
		if(PlayerPrefs.GetInt("L3") == 1){
			if(GUI.Button(GL3R,string.Empty,GL3Tex)){
				Application.LoadLevel(4);
			}
		}
		else
		{
			GUI.DrawTexture(lockR3,lockTex3);
		}
		
		if(PlayerPrefs.GetInt("L4") == 1){
			if(GUI.Button(GL4R,string.Empty,GL4Tex)){
				Application.LoadLevel(5);
			}
		}
		else
		{
			GUI.DrawTexture(lockR4,lockTex4);
		}
		
		if(PlayerPrefs.GetInt("L5") == 1){
			if(GUI.Button(GL5R,string.Empty,GL5Tex)){
				Application.LoadLevel(6);
			}
		}
		else
		{
			GUI.DrawTexture(lockR5,lockTex5);
		}
		
		if(PlayerPrefs.GetInt("L6") == 1){
			if(GUI.Button(GL6R,string.Empty,GL6Tex)){
				Application.LoadLevel(0);
			}
		}
	}
}
