/*
 * Drives a menu camera that glides toward one of four scene anchors while orbiting a matching
 * pivot, chosen each frame by the SwapeLevels integer on the MenuManager object. Start caches
 * pivots and anchors by object name. Update reads SwapeLevels, then lerps toward the anchor,
 * orbits the pivot and re-aims at it. The public button methods only write SwapeLevels, so a
 * choice takes effect on the next Update. Values outside 1 to 4 leave the camera where it is.
 */
using UnityEngine;
 
public class CamRotate : MonoBehaviour
{   
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    public Transform DesertPos;
    public Transform MountainPos;
    public Transform SnowPos;
    public Transform JunglePos;
    /// <summary>
    /// Lerp factor per second: at 60 fps each frame covers about 5.5/60 ≈ 9% of the remaining gap,
    /// so the camera eases in rather than moving at constant speed.
    /// </summary>
    float smooth =5.5f;
    public float Speed;
	public int Swape;
 
 void Start () 
 {  
		  Speed = 5.1f;
		  // Copied once here; Update and the buttons read and write MenuManager directly, so this
		  // field does not follow later changes.
		  Swape = GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels;	  
		  // The names cross: target2 takes CamP3 and target3 takes CamP2. Update pairs target3
		  // with the jungle and target2 with the mountain.
		  target2 = GameObject.Find("CamP3").transform;
		  target3 = GameObject.Find("CamP2").transform;
		  JunglePos = GameObject.Find ("JunglePos").transform;
		  // Only one of the two is looked up: if DesertPos exists, MountainPos is not searched.
		  if( GameObject.Find("DesertPos"))
		  { 	
			  DesertPos = GameObject.Find ("DesertPos").transform;	  
		  }
		  else if(GameObject.Find("MountainPos"))
		  { 	
			  MountainPos = GameObject.Find ("MountainPos").transform;
		  }
		 
		  transform.LookAt(target1.transform.position); 
 }
 void Update () 
 {  
   if (GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels==1)
   	{
     		transform.position = Vector3.Lerp(transform.position, JunglePos.position, Time.deltaTime * smooth);	
     		// Speed is in degrees per second about the world up axis through the pivot, so 5.1
     		// gives roughly one turn every 70 seconds. LookAt follows because the Lerp has already
     		// moved the position off the orbit.
     		transform.RotateAround(target3.position, Vector3.up, Speed * Time.deltaTime);
     		transform.LookAt(target3.transform.position);
   	}
    else if(GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels==2)
	{
 			transform.position = Vector3.Lerp(transform.position, DesertPos.position, Time.deltaTime * smooth);	
			transform.RotateAround(target1.position, Vector3.up, Speed * Time.deltaTime);
 			transform.LookAt(target1.transform.position);
	}
	else if(GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels==3)
	{
			transform.position = Vector3.Lerp(transform.position, MountainPos.position, Time.deltaTime * smooth);	
			transform.RotateAround(target2.position, Vector3.up, Speed * Time.deltaTime);
			transform.LookAt(target2.transform.position);
	}
	else if(GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels==4)
  	{ 
			transform.position = Vector3.Lerp(transform.position, SnowPos.position, Time.deltaTime * smooth);	
			transform.RotateAround(target4.position, Vector3.up, Speed * Time.deltaTime);
			transform.LookAt(target4.transform.position);
	}
 }
 /// <summary>
 /// Cycles 1→2→3→4→1: the increment takes 4 to 5, which is reset to 1, and from 0 it lands on 1.
 /// </summary>
 public void SwapeCamPos()
 {
		GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels=GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels+1;

	  		 if(GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels==5)
	  		 {   
                GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels=1;
	  		 }
 }
 /// <summary>
 /// Neither this nor PrevLevel wraps, so repeated presses can pass 4 or drop below 1, where Update
 /// moves nothing.
 /// </summary>
 public void NextLevel()
 {	
 
	 
	   GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels=GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels+1;
 }
 public void PrevLevel()
 {
	
 	  GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels=GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels-1;
 }
 
 /// <summary>
 /// Direct selectors: 1 jungle, 2 desert, 3 mountain, 4 snow.
 /// </summary>
 public void Jungle()
 {
	 
 	 GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels=1;
 }
 public void Desert()
 {
	 
 	  GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels=2;
 }
 public void Mountain()
 {
	 
 	  GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels=3;
 }
 
 public void Snow()
 {
			
 	GameObject.Find("MenuManager").GetComponent<MenuManager>().SwapeLevels=4;
 }
}
