/*
 * Runs the player's gun. Start loads the bullet, muzzle flash, shell and hit-effect prefabs from
 * Resources. Each frame, Update handles fire timing and the zoom toggle with field-of-view easing,
 * and copies the Movement flags of the Player-tagged object into Animator booleans. Shoot spawns a
 * shell, a bullet and a flash, and OnGUI draws a crosshair or scope overlay scaled from a 1280×800
 * layout. The Zooming flag links Update, which switches the cameras and the map, with OnGUI, which
 * picks the overlay.
 */
using UnityEngine;

public class GunBehaviour : MonoBehaviour {

	public int ZoomIn = 20;
	public int ZoomOut = 60;
	public int Smooth = 3;
	private Animator anim;
	public GameObject map;
	public Texture2D crosshairText;
	public Rect crosshairR;

	public Camera NormalCamera;
	public Texture2D ZoomText;
	public Rect ZoomR;

	public Rigidbody Projectile;
	/// <summary>
	/// Seconds since the last trigger cycle, compared with fireDelay (0.11 s, about nine cycles per
	/// second while the button is held).
	/// </summary>
	private float fireCounter;
	public float fireDelay;
	public GameObject Muzzle;
	public GameObject GroundEffects;

	public Transform BulletSpawn;
	public Transform MuzzleSpawn;
	public float Speed; 

	public GameObject shell;
	public Transform ShellSpawn;

	public AudioSource audio;
	/// <summary>
	/// Reference resolution in which crosshairR and ZoomR are laid out.
	/// </summary>
	private float native_width = 1280;
 	private float native_height = 800;
 
	public bool Zooming;
	public RaycastHit hit;
	public GameMaster Master;

	
	// Use this for initialization
	void Start () {

		map = GameObject.Find("KGFMapSystem");
		map.gameObject.SetActive(true);
		Speed = 5;
		// Resources.Load returns null when no asset of that name sits under a Resources folder, so
		// these names must match project assets.
		Projectile = Resources.Load("GoodBullet", typeof(Rigidbody)) as Rigidbody;
		Muzzle = Resources.Load("Muzzle", typeof(GameObject)) as GameObject;
		shell = Resources.Load("Shell",typeof(GameObject))as GameObject;
		GroundEffects = Resources.Load("BulletHitGround",typeof(GameObject)) as GameObject;
		fireDelay = 0.11f;		
		anim = GetComponent<Animator>();
		audio= GetComponent<AudioSource>();
		Zooming = false;
		MuzzleSpawn = GameObject.Find("MuzzleSpawn").transform;
	}
	
	// Update is called once per frame
	void Update () {
		fireCounter +=Time.deltaTime;
		// Ray through the centre of the viewport; a hit within 1000 units is only drawn as a debug
		// line.
		var ray = NormalCamera.ViewportPointToRay(new Vector3(0.5f,0.5f, 0));
		 
		if (Physics.Raycast(ray,out hit,1000))
		{
			Debug.DrawLine(ray.origin,hit.point);
		}

		if(CFInput.GetButton("Fire1") && fireCounter > fireDelay)
		{
			// A bullet is fired only while zoomed, but the counter reset and the shoot animation
			// still happen when unzoomed.
			if(Zooming)
			{
		 		Shoot();
			}
			fireCounter = 0;
			anim.SetBool("shoot",true);

		}
		if(CFInput.GetButtonUp("Fire1"))
		{
			anim.SetBool("shoot",false);
		}
		if(CFInput.GetButtonDown("Fire3"))
		{
			Zooming = !Zooming;
		}
		// Eases the field of view toward 20 or 60 every frame: t = deltaTime·3 ≈ 0.05 at 60 fps,
		// about 5% of the remaining difference per frame. While zoomed, the map is hidden and the
		// GunView camera is turned off.
		if(Zooming)
		{
			map.gameObject.SetActive(false);
			if(NormalCamera.enabled==true)
			{
				anim.SetBool("zoom",true);
				Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, ZoomIn, Time.deltaTime*Smooth);
				GameObject.Find("GunView").GetComponent<Camera>().enabled=false;
			}
		}
		else if(Zooming==false)
		{
		   
		   map.gameObject.SetActive(true);
		   if(NormalCamera.enabled==true)
			{
				anim.SetBool("zoom",false);
				
				Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, ZoomOut, Time.deltaTime*Smooth);
				GameObject.Find("GunView").GetComponent<Camera>().enabled=true;
			}   	
		}
		if(CFInput.GetButton("Fire2"))
		{
			Reload();
		}
		if(GameObject.FindGameObjectWithTag("Player").GetComponent<Movement>().Walk==true)
		{
			anim.SetBool("walk",true);
		}
		else if(GameObject.FindGameObjectWithTag("Player").GetComponent<Movement>().Walk==false)
		{
			anim.SetBool("walk",false);
		}

		if(GameObject.FindGameObjectWithTag("Player").GetComponent<Movement>().aim==true)
		{
			anim.SetBool("aim",true);
		}
		else if(GameObject.FindGameObjectWithTag("Player").GetComponent<Movement>().aim==false)
		{
			anim.SetBool("aim",false);
		}

		if(GameObject.FindGameObjectWithTag("Player").GetComponent<Movement>().aimY==true)
		{
			anim.SetBool("aimY",true);
		}
		else if(GameObject.FindGameObjectWithTag("Player").GetComponent<Movement>().aimY==false)
		{
			anim.SetBool("aimY",false);
		}
	}
	void Shoot()
	{
		ShellOut();
		// Plays only if the menu stored exactly "True"; MenuNGUI writes this key.
		if(PlayerPrefs.GetString("SoundOn")=="True")
		{
			audio.Play();
		}	
		Rigidbody projectileInst = (Rigidbody) Instantiate (Projectile, BulletSpawn.position, BulletSpawn.rotation) ;

		// The default force mode applies 10 units of force over one physics step.
		projectileInst.AddForce(BulletSpawn.transform.forward*10);
			
		projectileInst.AddTorque(Random.rotation.eulerAngles*10);
		
		Instantiate (Muzzle, MuzzleSpawn.position, MuzzleSpawn.rotation) ;
	}
		
	void ShellOut()
	{
		GameObject shellInst = (GameObject)Instantiate(shell,ShellSpawn.position,ShellSpawn.rotation);
		shellInst.GetComponent<Rigidbody>().AddForce(ShellSpawn.transform.forward*2);
		shellInst.GetComponent<Rigidbody>().AddTorque(Random.rotation.eulerAngles*10);
		// Each shell is destroyed 2 seconds after it spawns.
		Destroy(shellInst,2);
	}
	public void ShootFalse()
	{
		anim.SetBool("shoot",false);
	}
	void Zoom()
	{
	}
	void Reload()
	{

	}
	
	void OnGUI()
	{
		GUI.depth = 100;
		// Inverse scale factors: on a 1920×1200 screen, rx = 1280/1920 ≈ 0.667, so the matrix
		// scales by 1.5 and a rect at x 640 lands at 960.
		float rx = native_width / Screen.width;
		float ry = native_height / Screen.height; 
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (1f /rx, 1f / ry, 1f)); 
			if(Zooming==false)
			{
			   if(NormalCamera.enabled==true)
				{
					GUI.DrawTexture(crosshairR,crosshairText);
				}   	
			}
		else if(Zooming==true && NormalCamera.enabled==true) 
		{
			GUI.DrawTexture(ZoomR,ZoomText);
		}
	}
}
