using UnityEngine;

//dis script is use For the Wolf spawn

public class GameMaster1 : MonoBehaviour {


	public GameObject[]SpawnPoints;
	public GameObject WolfWalk;
	public int totalStagsWalk;
	public int LevelTotalTime;

	public bool isPauseClicked;
	public GUIStyle pauseStyle;
	public Rect pauseR;
	
	public Texture2D pauseBGText;
	public Rect PausebgR;
	public Texture2D GpauseText;
	public Rect GpauseR;
	public GUIStyle MainMenuStyel;
	public Rect MainMenuR;
	public GUIStyle ResumeStyle;
	public Rect ResumeR;
	public GUIStyle RestartStyel;
	public Rect RestartR;
	
	public Texture2D EscapeBGText;
	public Rect  EscapeR;
	public GUIStyle YesStyel;
	public Rect yesR;
	public GUIStyle noStyle;
	public Rect noR;
	public bool isEscapeClicked;
	public int adAds;
	
	private float native_height = 800.0f;
	private float native_width = 1280.0f;

	void Start () {
		
		adAds=1;
		isEscapeClicked = false;
		isPauseClicked = false;
		//this is use to get the location of the wolves spawn points

		SpawnPoints = new GameObject[10];
		for (int i = 0; i < 10; i++){
			SpawnPoints[i]= GameObject.Find("spawnpoint_"+(i + 1));
		}
		//this functions is use to load the wolf from resources
		WolfWalk = (GameObject) Resources.Load ("Wolf_Walk",typeof (GameObject));

		

		if(Application.loadedLevel==2){
			totalStagsWalk=3;
			LevelTotalTime=60;
		}
		else if(Application.loadedLevel==3){
			totalStagsWalk=4;
			LevelTotalTime=80;
		}
		else if(Application.loadedLevel==4){
			totalStagsWalk=6;
			LevelTotalTime=100;
		}
		else if(Application.loadedLevel==5){
			totalStagsWalk=8;
			LevelTotalTime=120;
		}
		else if(Application.loadedLevel==6){
			totalStagsWalk=10;
			LevelTotalTime=140;
		}
		
		//here is the logic where the wolves spawn depending on there level
		for (int i= 0; i< totalStagsWalk; i++) {
			//instantiate is a function for spwaning the object
			Instantiate(WolfWalk,SpawnPoints[i].transform.position,SpawnPoints[i].transform.rotation);
		}
		
	}
	//update approach
	void Update () {
		
		//if pause is clicked this if fuction iswork
		if (isPauseClicked) {
			Time.timeScale =0;
		}
		// if resume is clicked
		if (!isPauseClicked) {
			Time.timeScale =1;
		}



		if (isEscapeClicked) {
			Time.timeScale = 0;
		}
		
		if (!isEscapeClicked) {
			
			Time.timeScale = 1;	
		}
		//escape key is pressed this if funciton iswork
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			
			isEscapeClicked=!isEscapeClicked;
		}
		
	}//end of update approach
	//approach for the buttons work for pause and escape gui
	void OnGUI(){
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		if (isEscapeClicked) {
			//music is turned off and player movement is no more work
			if(PlayerPrefs.GetString("MusicOn")=="True"){
				GetComponent<AudioSource>().enabled=false;
			}
			if(PlayerPrefs.GetString("MusicOn")=="False"){
				GetComponent<AudioSource>().enabled=false;
			}
			GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
			Time.timeScale =0;
			//and draw the two button on window
			GUI.DrawTexture(EscapeR,EscapeBGText );
			if (GUI.Button(yesR, string.Empty,YesStyel )) {
				//if  click on yes lto come out from application
				Application.Quit();
			}
			//this is the go back button is click it we goback to the game with setting the body and time scale bak to 1
			if (GUI.Button(noR, string.Empty,noStyle )) {
				if(PlayerPrefs.GetString("MusicOn")=="True"){
					GetComponent<AudioSource>().enabled=true;
				}
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
				Time.timeScale=1;
				adAds=1;
				isEscapeClicked=false;
			}
		}
		
		
		
		//the pause button is shown only when no window is open
		if (!isPauseClicked && !isEscapeClicked && !gameObject.GetComponent<LevelCompeletedOrGameOver>().GameOver && !gameObject.GetComponent<LevelCompeletedOrGameOver>().Complt) {
			if (GUI.Button(pauseR, string.Empty,pauseStyle )) {
				isPauseClicked = !isPauseClicked;
			}
		}
		
		if(isPauseClicked){
			isEscapeClicked=false;
			//and body stop the movment and disply the pause buttons and textures with the help of gui and its style
			GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
			Time.timeScale =0;
			GUI.DrawTexture(PausebgR,pauseBGText );
			GUI.DrawTexture(GpauseR,GpauseText );
			if (GUI.Button(MainMenuR, string.Empty,MainMenuStyel )) {
				Application.LoadLevel(0);
				isPauseClicked=false;
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
				Time.timeScale=1;
			}
			//here the code is write of to go back to the game when the pause is clicked
			if (GUI.Button(ResumeR, string.Empty,ResumeStyle )) {
				isPauseClicked=false;
				Time.timeScale =1;
				adAds=1;
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
			}
			//this is the code for the load the level again
			if (GUI.Button(RestartR, string.Empty,RestartStyel )) {
				Application.LoadLevel(Application.loadedLevel);
				isPauseClicked=false;
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
				Time.timeScale=1;
			}
		}
	}//end of the gui
}
