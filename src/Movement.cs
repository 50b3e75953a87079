/*
 * Each frame, reads the look and move axes through CFInput and passes them to the FPSController on
 * the same object. It also publishes Walk, aim and aimY flags, which GunBehaviour maps to
 * animations.
 */
using UnityEngine;

public class Movement : MonoBehaviour {
	private FPSController FPSmotor;
	public float xAsix = 0;
	public float yAxix = 0;
	public bool Walk;
	public bool aim;
	public bool aimY;
	public float MoveXaxis = 0;
	public float MoveZaxis = 0;
	// Use this for initialization
	void Start () {
		FPSmotor = GetComponent<FPSController>();
	}
	
	// Update is called once per frame
	void Update () {
		xAsix = CFInput.GetAxis("Mouse X");
		yAxix = CFInput.GetAxis("Mouse Y");

		MoveXaxis = CFInput.GetAxis("Horizontal");
		MoveZaxis = CFInput.GetAxis("Vertical");
		
		FPSmotor.Aim(new Vector2(xAsix,yAxix));
		FPSmotor.Move(new Vector3(MoveXaxis,0,MoveZaxis));
		FPSmotor.Jump(CFInput.GetButton("Jump"));

		// Hysteresis: aim turns on beyond ±0.25 but off only at exactly zero, so a value like 0.1
		// keeps the previous state.
		if(xAsix >0.25 || xAsix<-0.25)
		{
			aim = true;
		}
		else if(xAsix == 0)
		{
			aim = false;
		}

		if(yAxix>0.25 || yAxix <-0.25)
		{
			aimY = true;
		}
		else if(yAxix == 0)
		{
			aimY = false;
		}

		// Walk has no such band: when both axes are within ±0.25, it is cleared.
		if(MoveXaxis >0.25 || MoveZaxis > 0.25 || MoveXaxis <-0.25 || MoveZaxis < -0.25)
		{
			Walk = true;
		}
		else
		{
			Walk = false;
		}
	}
}
