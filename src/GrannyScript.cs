using UnityEngine;

//For granny
public class GrannyScript : MonoBehaviour {

	//To make granny see the player through the trigger and navmesh
	private NavMeshAgent agent;

	//To make it become true based on time after awake
	//To add in how long the it's enabled
	public float timeBetweenEnable;
	//To make it do the attack based on time
	public float timeBetweenAttacks;
	/// <summary>
	/// Builds up while the player camera is inside the trigger and is not reset on exit. At 3
	/// seconds, time resets and Granny is destroyed.
	/// </summary>
	public float timer3;

	//to enable granny
	private float timer1;
	//to make granny attack
	private float timer2;

	//Add the animaotr
	private Animator anim;
	//To get the transfrom of the player
	private Transform target;
	//To add the body parts of granny into the script
	private SkinnedMeshRenderer granSkin,
	granSkin2,
	granSkin3;
	//wakes up first
	void Awake () {
		//Choose a random time based on the min and max values
		timeBetweenEnable = Random.Range (35f, 70f);
	}

	// Use this for initialization
	void Start () {
		//To get the comoponent of NavMeshAgent
		//Type it as a component
		agent = GetComponent<NavMeshAgent> ();
		//It is cool to enable this script
		agent.enabled = (true);

		//To find her body parts
		granSkin = GameObject.Find ("GrannyGlasses").GetComponent<SkinnedMeshRenderer>();
		granSkin2 = GameObject.Find ("GrannyEye").GetComponent<SkinnedMeshRenderer>();
		granSkin3 = GameObject.Find ("GrannySkin").GetComponent<SkinnedMeshRenderer>();

	}

	// Update is called once per frame
	void Update () {
		//To find granny's body parts again
		granSkin = GameObject.Find ("GrannyGlasses").GetComponent<SkinnedMeshRenderer>();
		// These lookups repeat every frame, so the references follow whichever objects carry these
		// names right now.
		granSkin2 = GameObject.Find ("GrannyEye").GetComponent<SkinnedMeshRenderer>();
		granSkin3 = GameObject.Find ("GrannySkin").GetComponent<SkinnedMeshRenderer>();

		//To get the type as the navmeshagent component
		agent = GetComponent<NavMeshAgent> ();

		//To get the animaotr as the component
		anim = GetComponent<Animator> ();

		//To get the position of the player
		target = GameObject.FindGameObjectWithTag ("Player").GetComponent<Transform> ();

		//To make it attack based on the speed the agent is going at
		float speed = agent.speed;

		//Increase timer
		timer1 += Time.deltaTime;


		//When the time is what is set for it 
		if (timer1 >= timeBetweenEnable) {

			//When it is finished, 
			timer1 = 0f;

			//show up all body parts
			granSkin.enabled = (true);
			// Fires every timeBetweenEnable seconds, drawn once in Awake as 35 to 70. The
			// destination is the player's position at that moment only. agent.speed is the
			// configured top speed, so the animator gets a constant rather than the current
			// velocity.
			granSkin2.enabled = (true);
			granSkin3.enabled = (true);

			//enable the script again
			agent.enabled = (true);
			//If the agent is enabled
			if (agent.enabled) {

				//Navigate to Mesh Agent to follow the player
				agent.SetDestination (target.position);

				//This will make it continue walking through animator
				anim.SetFloat ("Speed", speed);
			}
		}
		
		
	}

	
	//To make it so when granny is on the box, then game over
	//To get a collider back
	void OnTriggerEnter(Collider other)
	{
		//To make it so if the plname is detected
		if (other.gameObject.tag == "MainCamera") {
			//Set it to be true to attack the player
			anim.SetBool ("Attacking", true);
			//The NavMeshAgent to be false based on granny stops a bit
			agent.enabled = (false);

		}
	}
	
	//When granny is on top
	//Do this in stead
	void OnTriggerStay(Collider other)
	{
		//if the player is detected
		if (other.gameObject.tag == "MainCamera") {
			//this will make granny attack over time
			timer2 += Time.deltaTime;
			//To figure if note is right
			timer3 += Time.deltaTime;
			//if the timer is this set
			if(timer2 >= timeBetweenAttacks)
			{
				//When it is finished, 
				timer2 = 0f;
				//To play audio sound
				audio.Play ();
				//to create a sound for the hit
			}

			//if the set value is more than this
			if (timer3 >= 3.0)
			{
				//Set timer to zero
				timer3 = 0f;
				//This is to go back to the start of the module
				TimeManager.time = 0;
				//To Destroy the gameobject
				Destroy (this.gameObject);
				
				
				//When it is finished, 
				//show up all body parts
				granSkin.enabled = (true);
				// These still run after Destroy because Destroy takes effect only at the end of
				// the frame.
				granSkin2.enabled = (true);
				granSkin3.enabled = (true);
			}
			
		}
	}
}
