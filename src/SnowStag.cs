/*
 * Moves a stag between five named waypoints with a NavMeshAgent and switches between walking,
 * running and horn attacks by player distance, stopping once DeathStag reports death. The counter
 * allows 100 to 399 frames per waypoint, and the bands are 30 and 2 units. After the band logic,
 * every living frame sets the destination to the current waypoint again. The bands therefore
 * mainly change speed and animation.
 */
using UnityEngine;
using UnityEngine.AI;

public class SnowStag :MonoBehaviour
{
    NavMeshAgent agent;
    public float Speed = 1.0f;
    public bool Death;
    public GameObject targetPosition;
    public int timethink;
    public Transform Myself;
    public bool run;
    int index, indexR;
    public float distance;
    public float playerDist;
    public GameObject Player;
    public GameObject[] Targets;


    // Use this for initialization
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
        // Waypoints "STarget1" to "STarget5". The random index is 0 to 4.
        Targets = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            Targets[i] = GameObject.Find("STarget" + (i + 1));
        }
        Death = false;
        run = false;
        agent = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {

        Death = gameObject.GetComponent<DeathStag>().Death;

        if (!Death)
        {
            if (timethink <= 0)
            {
                timethink = Random.Range(100, 400);
                index = Random.Range(0, Targets.Length);
                targetPosition = Targets[index];
                
            }
            else
            {
                timethink -= 1;


                playerDist = Vector3.Distance(Player.transform.position, transform.position);
               
                distance = Vector3.Distance(targetPosition.transform.position, transform.position);
                // At exactly 30 or 2 units no band matches, so speed and animation stay as they
                // were last frame.
                if (playerDist > 30f)
                {
                    if (distance < 2f)
                    {
                        gameObject.GetComponent<Animation>().CrossFade("idle1", 0.8f);
                        agent.speed = 0.0f;
                        // The destination set at the end of Update replaces this one in the same
                        // frame, so stopping relies on speed 0.
                        agent.SetDestination(transform.position);
                    }
                    else
                    {
                        gameObject.GetComponent<Animation>().CrossFade("walk", 0.8f);
                        agent.speed = 2f;
                    }
                }
                else if (playerDist < 30f && playerDist > 2f)
                {
                    if (distance < 2f)
                    {
                        gameObject.GetComponent<Animation>().CrossFade("idle1", 0.8f);
                        agent.speed = 0.0f;
                    }
                    else
                    {
                        gameObject.GetComponent<Animation>().CrossFade("run", 1f);
                        agent.speed = 7f;
                        agent.SetDestination(targetPosition.transform.position);
                       
                        
                    }
                }
                else if (playerDist < 2f)
                {
                    // Not time-limited: the stag keeps attacking as long as the player stays
                    // within 2 units.
                    gameObject.GetComponent<Animation>().CrossFade("hornAttack2", 0.8f);
                    agent.speed = 0.0f;
                    agent.SetDestination(targetPosition.transform.position);
                }

            }
            // Runs on every frame while the stag is alive, including the frame a new waypoint is
            // chosen.
            agent.SetDestination(targetPosition.transform.position);

        }
        else if (Death)
        {
            agent.speed = 0.0f;
        }
    }


}
