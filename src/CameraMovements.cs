/*
 * Each frame places the camera a little way along the line from CamP1 toward CamP2 and faces it
 * along that line.
 */
using UnityEngine;

public class CameraMovements : MonoBehaviour {

	public Transform[] CamPoints;
	public int Move;
	public float speed;
	public float dist1;
	public float dist2;
	public float dist3;
	public float dist4;
	
	// Use this for initialization
	void Start () {
		CamPoints = new Transform[4];
		for(int i = 0; i < 4; i++) {
			CamPoints[i] = GameObject.Find("CamP"+(i+1)).transform;
		}
		Move = 0;
		speed = 1.3f;
	}
	
	// Update is called once per frame
	void Update () {
		// Both ends are fixed, so this does not accumulate: t = deltaTime·1.3 ≈ 0.02 at 60 fps
		// keeps the camera about 2% of the way from CamP1.
		transform.position = Vector3.Lerp(CamPoints[0].position,CamPoints[1].position, Time.deltaTime * speed );
		transform.forward = CamPoints[1].position - CamPoints[0].position;
		
		}

}
