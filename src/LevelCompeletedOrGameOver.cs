using UnityEngine;

public class LevelCompeletedOrGameOver : MonoBehaviour {
	//gui style
	public GUIStyle timeStyle;
	public Rect timeR;
	public GUIStyle scoreStyle;
	public Rect scoreR;
	public GUIStyle animalNo;
	public Rect animalR;
	public Texture2D healthBarText;
	public Rect healthBarR;
	public Texture2D healthText;
	public Rect healthR;
	//approach for game over
	public Texture2D gameOverText;
	public Rect gameOverR;
	public GUIStyle restartStyle;
	public Rect restartR;
	public GUIStyle mainMenuStyle;
	public Rect mainMenuR;
	public Texture2D gameOverBackgroundT;
	public Rect gameOverBackgroundR;
	//for game complete
	public Texture2D levelcompletedText;
	public Rect levelcompletedR;
	public Texture2D GamecompletedText;
	public Rect GamecompletedR;
	public GUIStyle restartStyle1;
	public Rect restartR1;
	public GUIStyle mainMenuStyle1;
	public Rect mainMenuR1;
	public GUIStyle nextLevelStyle;
	public Rect nextLevelR;
	//time and approach
	public float TotalTime;
	public float RemainStag;
	public int ab;
	public GameObject[] stages;
	public int totalStages;
	public bool GameOver;
	public bool Complt;
	public GUIStyle timeShowStyle;
	public Rect timeShowR;
	public float tempTime;
	public int adAds;
	
	private float native_height = 800.0f;
	private float native_width = 1280.0f;
	// Use this for initialization
	void Start () {

		ab = 1;
		adAds=1;
		//gameover == false
		this.GameOver = false;

	}//end of start
	
	// Update is called once per frame
	void Update () {
		//ab ==2
		if (ab == 1) {
			ab =2;
		}
		//time taken by the user
		TotalTime = TotalTime - Time.deltaTime; 
		tempTime = Mathf.Round (TotalTime);

		//reamining count or reaming number of wolves in the levels
		stages = GameObject.FindGameObjectsWithTag("wolf");
		totalStages = stages.Length;
		//if healthbar gets below 0 the game is over
		if (healthR.width < 0) {
			this.GameOver=true;
		} //if the store of wolves  get 0.0 true
		else if (totalStages < 1) {
			
			Complt=true;
			//level 2 is complete
			if(Application.loadedLevel==2){
				PlayerPrefs.SetInt("L2",1);
				//similar story for 3 - 9 the  player complite the level
			}else if(Application.loadedLevel==3){
				PlayerPrefs.SetInt("L3",1);
			}else if(Application.loadedLevel==4){
				PlayerPrefs.SetInt("L4",1);
			}else if(Application.loadedLevel==5){
				PlayerPrefs.SetInt("L5",1);
			}else if(Application.loadedLevel==6){
				PlayerPrefs.SetInt("L6",1);
			}else if(Application.loadedLevel==7){
				PlayerPrefs.SetInt("L7",1);
			}else if(Application.loadedLevel==8){
				PlayerPrefs.SetInt("L8",1);
			}else if(Application.loadedLevel==9){
				PlayerPrefs.SetInt("L9",1);
			}
		}
	}//end of update
	//gui style and approach
	void OnGUI(){
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		//remenning body fall to 0.0  if he got it we call the text box on window 
		if (this.GameOver && !gameObject.GetComponent<GameMaster>()) {
			//turn off the music
			if(PlayerPrefs.GetString("MusicOn")=="True"){
				GetComponent<AudioSource>().enabled=false;
			}
			if(PlayerPrefs.GetString("MusicOn")=="False"){
				GetComponent<AudioSource>().enabled=false;
			}
			//mouse movesnts turn off
			GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
			Time.timeScale =0;
			if (!gameObject.GetComponent<GameMaster>()) {
				//dra the game over messag in the window with visibility of the mouse

				GUI.DrawTexture(gameOverBackgroundR,gameOverBackgroundT);
				GUI.DrawTexture(gameOverR,gameOverText);
				//then call the button for restart and load the same Level
				if (GUI.Button(restartR, string.Empty,restartStyle )) {
					//play the music
					if(PlayerPrefs.GetString("MusicOn")=="True"){
						GetComponent<AudioSource>().enabled=true;
					}
					if(PlayerPrefs.GetString("MusicOn")=="False"){
						GetComponent<AudioSource>().enabled=false;
					}
					//ayer movment is back on
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
					Time.timeScale =1;
					Application.LoadLevel(Application.loadedLevel);
				}
				//if clicked main menu we goback to hte main menu
				if (GUI.Button(mainMenuR, string.Empty,mainMenuStyle )) {
					//play the music
					if(PlayerPrefs.GetString("MusicOn")=="True"){
						GetComponent<AudioSource>().enabled=true;
					}
					if(PlayerPrefs.GetString("MusicOn")=="False"){
						GetComponent<AudioSource>().enabled=false;
					}
					//ayer movment is back on
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
					Time.timeScale =1;
					Application.LoadLevel(0);
				}
			}
		}
		//if the level is complited by the user then we call the level complted destination
		else if (Complt && !gameObject.GetComponent<GameMaster>()) {
			//turn off the music
			if(PlayerPrefs.GetString("MusicOn")=="True"){
				GetComponent<AudioSource>().enabled=false;
			}
			if(PlayerPrefs.GetString("MusicOn")=="False"){
				GetComponent<AudioSource>().enabled=false;
			}
			//kmovmet off the mouse
			GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
			Time.timeScale =0;
			if (!gameObject.GetComponent<GameMaster>()) {
				//we called the level complated window while the level is lower than 6
				if(Application.loadedLevel<6){
					GUI.DrawTexture(levelcompletedR,levelcompletedText);
					//button call and function
					if (GUI.Button(mainMenuR1, string.Empty,mainMenuStyle1 )) {
						//mukic background
						if(PlayerPrefs.GetString("MusicOn")=="True"){
							GetComponent<AudioSource>().enabled=true;
						}
						if(PlayerPrefs.GetString("MusicOn")=="False"){
							GetComponent<AudioSource>().enabled=false;
						}
						//body moves
						GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
						//so user goes to the mian menu
						Time.timeScale =1;
						Application.LoadLevel(0);
					}
					//if clocked the next button the body moves and return to the next level
					if (GUI.Button(nextLevelR, string.Empty,nextLevelStyle )) {
						//music of on
						if(PlayerPrefs.GetString("MusicOn")=="True"){
							GetComponent<AudioSource>().enabled=true;
						}
						if(PlayerPrefs.GetString("MusicOn")=="False"){
							GetComponent<AudioSource>().enabled=false;
						}
						//player moves
						GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
						Time.timeScale =1;
						Application.LoadLevel(Application.loadedLevel+1);
					}
					
				}//otherwise the game completed window is called
				else{
					GUI.DrawTexture(GamecompletedR,GamecompletedText);
					if (GUI.Button(mainMenuR1, string.Empty,mainMenuStyle1 )) {
						Time.timeScale =1;
						Application.LoadLevel(0);
					}
				}
			}
		}
	}//end of gui
}
