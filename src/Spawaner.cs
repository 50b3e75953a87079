/*
 * Each stag region (jungle, desert, mountain, snow) spawns its stags once, at the start of a
 * level, in a number that depends on the level. Start turns the shared static GameMaster.LevelNo
 * into a tier from 1 to 6 for at most one region and gathers ten named spawn points per region. On
 * its first frame, Update loads that region's stag prefab from Resources and places one copy at
 * each of the first N spawn points. It then sets the tier to 100, so later frames spawn nothing.
 */
using UnityEngine;

public class Spawaner : MonoBehaviour {
	//this script is use for continuos objects spawn
		public GameObject[]JungleSpawnpoints;
		/// <summary>
		/// Jungle tier: 1 to 6 for LevelNo 1 to 6, 0 for any other level, and 100 once its stags
		/// have been spawned.
		/// </summary>
		public int JL;
		public GameObject JStage;

		public GameObject[]DesertSpawnpoints;
		/// <summary>
		/// Desert tier: 1 to 6 for LevelNo 7 to 12, with the same 0 and 100 meanings as JL.
		/// </summary>
		public int DL;
		public GameObject DStage;

		public GameObject[]MountSpawnpoints;
		/// <summary>
		/// Mountain tier: 1 to 6 for LevelNo 13 to 18.
		/// </summary>
		public int ML;
		public GameObject MStage;

		public GameObject[]SnowSpawnpoints;
		/// <summary>
		/// Snow tier: 1 to 6 for LevelNo 19 to 24.
		/// </summary>
		public int SL;
		public GameObject SStage;

	/// <summary>
	/// Jungle tiers 1, 2 and 3 set this to 60, 80 and 100, and tier 1 of each other region sets it
	/// to 60. Other tiers leave it at whatever value it already holds.
	/// </summary>
	public float leveltimer;



	/// <summary>
	/// Each region's block only maps its own six levels, so at most one of the four tiers is
	/// nonzero. For a LevelNo outside 1 to 24, all four stay 0 and Update spawns nothing. Unity
	/// runs Start before the first Update, so the arrays below are filled before any spawning
	/// happens.
	/// </summary>
	void Start(){

		//jungle levels
		if(GameMaster.LevelNo==1){
			JL=1;
		} else if(GameMaster.LevelNo==2){
			JL=2;
		}else if(GameMaster.LevelNo==3){
			JL=3;
		}else if(GameMaster.LevelNo==4){
			JL=4;
		}else if(GameMaster.LevelNo==5){
			JL=5;
		}else if(GameMaster.LevelNo==6){
			JL=6;
			
		}
		
		//Desert Levels
		if(GameMaster.LevelNo==7){
			DL=1;
		} else if(GameMaster.LevelNo==8){
			DL=2;
		}else if(GameMaster.LevelNo==9){
			DL=3;
		}else if(GameMaster.LevelNo==10){
			DL=4;
		}else if(GameMaster.LevelNo==11){
			DL=5;
		}else if(GameMaster.LevelNo==12){
			DL=6;
		}
		//Mount Levels
		if(GameMaster.LevelNo==13){
			ML=1;
		} else if(GameMaster.LevelNo==14){
			ML=2;
		}else if(GameMaster.LevelNo==15){
			ML=3;
		}else if(GameMaster.LevelNo==16){
			ML=4;
		}else if(GameMaster.LevelNo==17){
			ML=5;
		}else if(GameMaster.LevelNo==18){
			ML=6;
		}
		//snow levels
		if(GameMaster.LevelNo==19){
			SL=1;
		} else if(GameMaster.LevelNo==20){
			SL=2;
		}else if(GameMaster.LevelNo==21){
			SL=3;
		}else if(GameMaster.LevelNo==22){
			SL=4;
		}else if(GameMaster.LevelNo==23){
			SL=5;
		}else if(GameMaster.LevelNo==24){
			SL=6;
		}


		//jungle arrays
		JungleSpawnpoints = new GameObject[10];
		for (int i = 0; i < 10; i++){
			// Names run from 1 to 10, so index i holds JSpawnpoints(i+1). GameObject.Find returns
			// null when no active object has that name. The scene needs at least as many points as
			// the tier's count uses, or Instantiate will read the transform of a null entry.
			JungleSpawnpoints[i]= GameObject.Find("JSpawnpoints"+(i + 1));
		}
		//Desert arrays
		DesertSpawnpoints = new GameObject[10];
		for (int i = 0; i < 10; i++){
			DesertSpawnpoints[i]= GameObject.Find("DSpawnpoints"+(i + 1));
		}
		//Mountain Arrays
		MountSpawnpoints= new GameObject[10];
		for (int i = 0; i < 10; i++){
			MountSpawnpoints[i]= GameObject.Find("MSpawnpoints"+(i + 1));
		}
		//Snow Arrays
		SnowSpawnpoints= new GameObject[10];
		for (int i = 0; i < 10; i++){
			SnowSpawnpoints[i]= GameObject.Find("SSpawnpoints"+(i + 1));
		}
	}

	/// <summary>
	/// Update runs every frame, but each tier branch can run only once: it ends by setting the tier
	/// to 100, and no branch matches 100. Copy counts per tier 1 to 6 are: jungle 3,4,5,6,8,10;
	/// desert 2,4,5,7,8,10; mountain 2,4,6,8,9,10; snow 2,4,6,7,9,10.
	/// </summary>
	void Update () {

		//jungle levels
		if(JL == 1 ){
						leveltimer = 60.0F;
						// The prefab path is passed to Resources.Load without a folder, so the
						// prefab must sit directly in a Resources folder. If nothing is found, the
						// cast gives null.
						JStage= (GameObject) Resources.Load ("JungleSTAG",typeof (GameObject));
						for (int i= 0; i< 3; i++) {
								Instantiate (JStage, JungleSpawnpoints[i].transform.position, JungleSpawnpoints[i].transform.rotation);
						}
			// 100 is past the 1 to 6 range, so this stops the branch from spawning the same stags
			// again on the next frame.
			JL =100;
				} else if(JL == 2 ){
						leveltimer = 80.0F;
						JStage= (GameObject) Resources.Load ("JungleSTAG",typeof (GameObject));
						for (int i= 0; i< 4; i++) {
								Instantiate (JStage, JungleSpawnpoints[i].transform.position, JungleSpawnpoints[i].transform.rotation);
						}
			JL =100;

				}else if(JL == 3 ){
						leveltimer = 100.0F;
						JStage= (GameObject) Resources.Load ("JungleSTAG",typeof (GameObject));
						for (int i= 0; i< 5; i++) {
								Instantiate (JStage, JungleSpawnpoints[i].transform.position, JungleSpawnpoints[i].transform.rotation);
						}
			JL =100;

				}else if(JL == 4 ){
						JStage= (GameObject) Resources.Load ("JungleSTAG",typeof (GameObject));
						for (int i= 0; i< 6; i++) {
								Instantiate (JStage, JungleSpawnpoints[i].transform.position, JungleSpawnpoints[i].transform.rotation);
						}
			JL =100;

				}else if(JL == 5 ){
						JStage= (GameObject) Resources.Load ("JungleSTAG",typeof (GameObject));
						for (int i= 0; i< 8; i++) {
								Instantiate (JStage, JungleSpawnpoints[i].transform.position, JungleSpawnpoints[i].transform.rotation);
						}
			JL =100;

				}else if(JL == 6 ){
						JStage= (GameObject) Resources.Load ("JungleSTAG",typeof (GameObject));
						for (int i= 0; i< 10; i++) {
								Instantiate (JStage, JungleSpawnpoints[i].transform.position, JungleSpawnpoints[i].transform.rotation);
						}
			JL =100;

				}

		//Desert levels
		if(DL == 1 ){
			// Example: LevelNo 7 gives DL 1, so two desert stags are placed at DSpawnpoints1 and
			// DSpawnpoints2, and leveltimer becomes 60.
			leveltimer = 60.0F;
			DStage= (GameObject) Resources.Load ("DesertSTAG",typeof (GameObject));
			for (int i= 0; i< 2; i++) {
				Instantiate (DStage, DesertSpawnpoints[i].transform.position, DesertSpawnpoints[i].transform.rotation);
			}
			DL =100;
		} else if(DL == 2 ){
			DStage= (GameObject) Resources.Load ("DesertSTAG",typeof (GameObject));
			// For LevelNo 8 (DL 2), copies go to DSpawnpoints1 through DSpawnpoints4, each using
			// the position and rotation of its point.
			for (int i= 0; i< 4; i++) {
				Instantiate (DStage, DesertSpawnpoints[i].transform.position, DesertSpawnpoints[i].transform.rotation);
			}
			DL =100;
			
		}else if(DL == 3 ){
			DStage= (GameObject) Resources.Load ("DesertSTAG",typeof (GameObject));
			for (int i= 0; i< 5; i++) {
				Instantiate (DStage, DesertSpawnpoints[i].transform.position, DesertSpawnpoints[i].transform.rotation);
			}
			DL =100;
			
		}else if(DL == 4 ){
			DStage= (GameObject) Resources.Load ("DesertSTAG",typeof (GameObject));
			for (int i= 0; i< 7; i++) {
				Instantiate (DStage, DesertSpawnpoints[i].transform.position, DesertSpawnpoints[i].transform.rotation);
			}
			DL =100;
			
		}else if(DL == 5 ){
			DStage= (GameObject) Resources.Load ("DesertSTAG",typeof (GameObject));
			for (int i= 0; i< 8; i++) {
				Instantiate (DStage, DesertSpawnpoints[i].transform.position, DesertSpawnpoints[i].transform.rotation);
			}
			DL =100;
			
		}else if(DL == 6 ){
			DStage= (GameObject) Resources.Load ("DesertSTAG",typeof (GameObject));
			for (int i= 0; i< 10; i++) {
				Instantiate (DStage, DesertSpawnpoints[i].transform.position, DesertSpawnpoints[i].transform.rotation);
			}
			DL =100;

		}


		//Mountain levels
		if(ML == 1 ){
			leveltimer = 60.0F;
			// The mountain prefab uses the name MountSTAG, written the same way as the jungle and
			// desert names.
			MStage= (GameObject) Resources.Load ("MountSTAG",typeof (GameObject));
			for (int i= 0; i< 2; i++) {
				Instantiate (MStage, MountSpawnpoints[i].transform.position, MountSpawnpoints[i].transform.rotation);
			}
			ML =100;
			
		} else if(ML == 2 ){
			MStage= (GameObject) Resources.Load ("MountSTAG",typeof (GameObject));
			for (int i= 0; i< 4; i++) {
				Instantiate (MStage, MountSpawnpoints[i].transform.position, MountSpawnpoints[i].transform.rotation);
			}
			ML =100;
			
		}else if(ML == 3 ){
			MStage= (GameObject) Resources.Load ("MountSTAG",typeof (GameObject));
			for (int i= 0; i< 6; i++) {
				Instantiate (MStage, MountSpawnpoints[i].transform.position, MountSpawnpoints[i].transform.rotation);
			}
			ML =100;
			
		}else if(ML == 4 ){
			MStage= (GameObject) Resources.Load ("MountSTAG",typeof (GameObject));
			for (int i= 0; i< 8; i++) {
				Instantiate (MStage, MountSpawnpoints[i].transform.position, MountSpawnpoints[i].transform.rotation);
			}
			ML =100;
			
		}else if(ML == 5 ){
			MStage= (GameObject) Resources.Load ("MountSTAG",typeof (GameObject));
			for (int i= 0; i< 9; i++) {
				Instantiate (MStage, MountSpawnpoints[i].transform.position, MountSpawnpoints[i].transform.rotation);
			}
			ML =100;
			
		}else if(ML == 6 ){
			MStage= (GameObject) Resources.Load ("MountSTAG",typeof (GameObject));
			for (int i= 0; i< 10; i++) {
				Instantiate (MStage, MountSpawnpoints[i].transform.position, MountSpawnpoints[i].transform.rotation);
			}
			ML =100;
			
		}

		//snow levels
		if(SL == 1 ){
			leveltimer = 60.0F;
			// The snow prefab is loaded as SnowStag, in a different letter case from the other
			// three region names.
			SStage= (GameObject) Resources.Load ("SnowStag",typeof (GameObject));
			for (int i= 0; i< 2; i++) {
				Instantiate (SStage, SnowSpawnpoints[i].transform.position, SnowSpawnpoints[i].transform.rotation);
			}
			SL =100;
			
		} else if(SL == 2 ){
			SStage= (GameObject) Resources.Load ("SnowStag",typeof (GameObject));
			for (int i= 0; i< 4; i++) {
				Instantiate (SStage, SnowSpawnpoints[i].transform.position, SnowSpawnpoints[i].transform.rotation);
			}
			SL =100;
			
		}else if(SL == 3 ){
			SStage= (GameObject) Resources.Load ("SnowStag",typeof (GameObject));
			for (int i= 0; i< 6; i++) {
				Instantiate (SStage, SnowSpawnpoints[i].transform.position, SnowSpawnpoints[i].transform.rotation);
			}
			SL =100;
			
		}else if(SL == 4 ){
			SStage= (GameObject) Resources.Load ("SnowStag",typeof (GameObject));
			for (int i= 0; i< 7; i++) {
				Instantiate (SStage, SnowSpawnpoints[i].transform.position, SnowSpawnpoints[i].transform.rotation);
			}
			SL =100;
			
		}else if(SL == 5 ){
			SStage= (GameObject) Resources.Load ("SnowStag",typeof (GameObject));
			for (int i= 0; i< 9; i++) {
				Instantiate (SStage, SnowSpawnpoints[i].transform.position, SnowSpawnpoints[i].transform.rotation);
			}
			SL =100;
			
		}else if(SL == 6 ){
			SStage= (GameObject) Resources.Load ("SnowStag",typeof (GameObject));
			for (int i= 0; i< 10; i++) {
				// Tier 6 of every region fills all ten spawn points, which is the full length of
				// each array built in Start.
				Instantiate (SStage, SnowSpawnpoints[i].transform.position, SnowSpawnpoints[i].transform.rotation);
			}
			SL =100;
			
		}
	}
}
