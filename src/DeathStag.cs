using UnityEngine;

public class DeathStag : MonoBehaviour {


	public bool Death=false;


	// Use this for initialization
	void Start () {
		Death = false;
	}
	
	// Update is called once per frame
	void Update () {

		if(Death==true){ 
			Debug.Log ("Shooted");
			Destroy(gameObject,5);
			gameObject.GetComponent<Animation>().CrossFade("death",1.5f);
			// Kinematic without gravity, so physics leaves the body in place while the death
			// animation plays.
			gameObject.GetComponent<Rigidbody>().isKinematic=true;
			gameObject.GetComponent<Rigidbody>().useGravity=false;
		}

	}
}
