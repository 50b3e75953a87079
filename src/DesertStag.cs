/*
 * Moves a stag with a NavMeshAgent between waypoints named DTarget1 to DTarget5 and picks a new
 * one at random when a frame countdown runs out. Its gait depends on player distance: walking
 * beyond 30, running between 5 and 30, and horn-attacking under 5 for a limited number of frames
 * before running off. Death is read every frame from the DeathStag component on the same object
 * and stops the agent.
 */
using UnityEngine;

public class DesertStag : MonoBehaviour
{
	
	private UnityEngine.AI.NavMeshAgent agent;
	
	
	
	public bool Death=false;
	public float Speed=1;
	public float attacktime=15;
	public GameObject targetPosition;
	public int timethink;
	public Transform Myself;
	public bool run=false;
	private int index;
	private int indexR;
	public float distance;
	public float playerDist;
	public GameObject Player;
	
	
	public GameObject[] Targets;
	// Use this for initialization
	void Start ()
	{
		Player=GameObject.FindGameObjectWithTag("Player");
		Targets=new GameObject[5];
		
		for (int i = 0; i < 5; i++) {
			
			Targets[i]= GameObject.Find("DTarget"+(i+1));
		}
		
		
		Death = false;
		run = false;
		agent= GetComponent<UnityEngine.AI.NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
		// The DeathStag component must be on this object, because it is read every frame.
		Death = gameObject.GetComponent<DeathStag>().Death;
		if (Death == false) {
			
			if(timethink<=0){
				// The integer Random.Range excludes its maximum, so the countdown is 100 to 399
				// frames and index is 0 to 4. The frame that picks a new target skips movement.
				timethink = Random.Range(100,400);
				index= Random.Range(0,Targets.Length);
				targetPosition=Targets[index];}
			else{
				
				timethink--;
				
				
				playerDist = Vector3.Distance(Player.transform.position, transform.position);
				distance = Vector3.Distance(targetPosition.transform.position,transform.position);
				
				//When the player more than 30
				if(playerDist>30)
				{
					// The attack budget refills only while the player is beyond 30.
					attacktime = 16;
					agent.SetDestination(targetPosition.transform.position);
					if(distance<2)
					{
						gameObject.GetComponent<Animation>().CrossFade("idle1",0.8f);
						agent.speed = 0;
						agent.SetDestination(transform.position);
					}
					else
					{
						gameObject.GetComponent<Animation>().CrossFade("walk",0.8f);
						agent.speed=2;
						agent.SetDestination(targetPosition.transform.position);
					}
				}
					
				// A distance of exactly 30 or exactly 5 matches no branch, so the agent keeps last
				// frame's settings.
				if(playerDist < 30 && playerDist > 5) 
				{
					if(distance<2)
					{
						gameObject.GetComponent<Animation>().CrossFade("idle1",0.8f);
						agent.speed = 0;
						agent.SetDestination(transform.position);
						
					}
					else
					{
						gameObject.GetComponent<Animation>().CrossFade("run",1);
						agent.speed=7.0f;
						agent.SetDestination(targetPosition.transform.position);
					}
				}
					
				
				if(playerDist < 5)
						
				{
					// The budget drops by one per frame, so after a refill to 16 the stag attacks
					// for 16 frames and then runs to its target.
					if(attacktime>0)
					{
						attacktime--;
						gameObject.GetComponent<Animation>().CrossFade("hornAttack1",0.8f);
						agent.speed=0;
						Quaternion rot = Quaternion.LookRotation((Player.transform.position-transform.position).normalized);
						transform.rotation=Quaternion.Lerp(transform.rotation, rot, Time.deltaTime*5);
					}
					
					else if(attacktime<=0)
					{
						gameObject.GetComponent<Animation>().CrossFade("run",1);
						agent.speed=7.0f;
						agent.SetDestination(targetPosition.transform.position);
						
					}
					
				}
				
				
			}
		} else if (Death == true) {
			// If dead
			agent.speed = 0;
		}
	}
}
