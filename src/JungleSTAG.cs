/*
 * Moves a stag over a NavMesh between five scene targets named JTarget1 to JTarget5, picking a
 * random one every 200 to 399 frames. It chooses to walk, run or attack based on the player's
 * distance. The death flag is copied each frame from a DeathStag component on the same object, and
 * once it is set the stag only has its agent speed zeroed.
 */
using UnityEngine;

public class JungleSTAG: MonoBehaviour
{
	
	private UnityEngine.AI.NavMeshAgent agent;
	public float Speed = 1;
	public bool Death;
	public GameObject[] Targets;
	public GameObject targetPosition;
	/// <summary>
	/// Counts frames, not seconds. When it reaches 0 a new target is picked, and that frame skips
	/// movement.
	/// </summary>
	public int timethink;
	public Transform Myself;
	/// <summary>
	/// Number of frames of horn attack allowed while the player stays within 5 units. It is reset
	/// to 16 whenever the player is beyond 50 units, and once it runs out the stag runs toward its
	/// target.
	/// </summary>
	public float attacktime = 15;
	public bool run;
	private int index;
	private int indexR;
	public float distance;

	
	public float playerDist;
	public GameObject Player;
	
	// Use this for initialization
	void Start ()
	{
		Player = GameObject.FindGameObjectWithTag ("Player");
		Targets = new GameObject[5];
		for (int i=0; i<5; i++) {
			Targets [i] = GameObject.Find ("JTarget" + (i + 1));
		}
		Death = false;
		run = false;
		agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		Death = gameObject.GetComponent<DeathStag> ().Death;
		if (Death == false) {
			if (timethink <= 0) {
				// The int overload of Random.Range excludes its upper bound, giving 200 to 399
				// frames and an index from 0 to Targets.Length-1.
				timethink = Random.Range (200, 400);
				index = Random.Range (0, Targets.Length);
				targetPosition = Targets [index];
			} else {
				timethink--;
				
				playerDist = Vector3.Distance (Player.transform.position, transform.position);
				distance = Vector3.Distance (targetPosition.transform.position, transform.position);
				// A distance of exactly 50 or exactly 5 matches no branch, so the previous agent
				// speed and destination carry on for that frame.
				if (playerDist > 50) {
					attacktime = 16;
					agent.SetDestination (targetPosition.transform.position);
					if (distance < 2) {
						gameObject.GetComponent<Animation> ().CrossFade ("idle1", 0.8f);
						agent.speed = 0;
						agent.SetDestination (transform.position);
				
					} else {
						gameObject.GetComponent<Animation> ().CrossFade ("walk", 0.8f);
						agent.speed = 2;
						agent.SetDestination (targetPosition.transform.position);
					}
				} else if (playerDist < 50 && playerDist > 5) {
					if (distance < 2) {
						gameObject.GetComponent<Animation> ().CrossFade ("idle1", 0.8f);
						agent.speed = 0;
						agent.SetDestination (transform.position);
					} else {
						gameObject.GetComponent<Animation> ().CrossFade ("run", 1f);
						agent.speed = 7;
						agent.SetDestination (targetPosition.transform.position);
					}
				} else if (playerDist < 5) {
					if (attacktime > 0) {
						attacktime--;
						gameObject.GetComponent<Animation> ().CrossFade ("hornAttack1", 0.8f);
						agent.speed = 0;
						Quaternion lookRotation = Quaternion.LookRotation ((Player.transform.position - transform.position).normalized);
						transform.rotation = Quaternion.Lerp (transform.rotation, lookRotation, Time.deltaTime * 7);
					} else if (attacktime <= 0) {
						gameObject.GetComponent<Animation> ().CrossFade ("run", 1f);
						agent.speed = 7;
						agent.SetDestination (targetPosition.transform.position);
					}
				}
				
			}
		} else if (Death == true) {
			agent.speed = 0;
		}
	}
}
