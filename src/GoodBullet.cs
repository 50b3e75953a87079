using UnityEngine;

/// <summary>
/// The bullet that GunBehaviour fires: a stag it hits is marked dead.
/// </summary>
public class GoodBullet : MonoBehaviour {

	void OnCollisionEnter (Collision collision) {
		DeathStag stag = collision.gameObject.GetComponent<DeathStag>();
		if(stag)
		{
			stag.Death = true;
		}
	}
}
