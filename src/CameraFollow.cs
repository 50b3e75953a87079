/*
 * Switches the camera between a standard pose and an aiming pose each time Fire3 is pressed. After
 * other updates each frame, it eases position and facing toward the chosen anchor. The anchors are
 * found by scene object name, and LookAtPos is assigned only when an object named Look exists.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public bool aim = false;
	public Transform StandartPos;
	public Transform LookAtPos;
	public Transform Crosshair;
	public Transform muzzle;
	public float Smooth = 10;
	public Vector3 CamposAngles;

	// Use this for initialization
	void Start ()
	{
		StandartPos=GameObject.Find ("Cam").transform;
		Crosshair=GameObject.Find ("Quad").transform;
		if(GameObject.Find ("Look")){
			LookAtPos=GameObject.Find ("Look").transform;
		}
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		
		if (CFInput.GetButtonDown("Fire3")) {
			aim = !aim;
		}
		if (aim)
		{
			// With Smooth 10 at 60 fps, t is about 0.167, so each frame closes about a sixth of
			// the remaining gap and the camera slows as it nears the anchor.
			transform.position=Vector3.Lerp(transform.position, LookAtPos.position, Time.deltaTime*Smooth);
			transform.forward=Vector3.Lerp(transform.forward,LookAtPos.forward,Time.deltaTime*Smooth);
		}
		else
		{
			
			transform.position=Vector3.Lerp(transform.position, StandartPos.position, Time.deltaTime*Smooth);
			transform.forward=Vector3.Lerp(transform.forward,StandartPos.forward,Time.deltaTime*Smooth);
		}

	}
}
