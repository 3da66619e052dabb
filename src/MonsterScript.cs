using UnityEngine;

/// <summary>
/// Stays dormant for a random interval, then shows itself and chases the player, removing itself
/// after standing next to the camera for 3 seconds.
/// </summary>
public class MonsterScript : MonoBehaviour {

	NavMeshAgent agent;
	public float timeBetweenEnable;
	public float timer2;
	public float timer1;
	private Transform target;
	private Animator anim;

	//Attacking sound
	public AudioClip attackSound;
	private SkinnedMeshRenderer shadowSkin;
	private SkinnedMeshRenderer shadowSkin2;

	void Awake () {
		// Rolled once per instance, so each respawned copy waits a new 30 to 90 seconds between
		// activations.
		timeBetweenEnable = Random.Range (30.0f, 90.0f);
	}

	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent> ();
		agent.enabled = true;

		//grabs the mesh renderers
		shadowSkin = GameObject.Find ("MonsterSkin").GetComponent<SkinnedMeshRenderer> ();
		shadowSkin2 = GameObject.Find ("MonsterEye").GetComponent<SkinnedMeshRenderer> ();
	}

	// Update is called once per frame
	void Update () {

		//checks for mesh renderers
		shadowSkin = GameObject.Find ("MonsterSkin").GetComponent<SkinnedMeshRenderer> ();
		shadowSkin2 = GameObject.Find ("MonsterEye").GetComponent<SkinnedMeshRenderer> ();

		//Gets necessary components
		agent = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator> ();
		target = GameObject.FindGameObjectWithTag ("Player").GetComponent<Transform> ();

		//reads speed
		float speed = agent.speed;

		//after random time, activates its model
		timer1 = timer1 + Time.deltaTime;
		// The destination is set only on the frame the timer fires, so the chase target updates
		// once per interval and not every frame.
		if (timer1 >= timeBetweenEnable) {
			timer1 = 0f;
			agent.enabled = true;
			shadowSkin.enabled = true;
			shadowSkin2.enabled = true;

			if (agent.enabled) {
				
				//follows player
				agent.SetDestination(target.position);
				anim.SetFloat ("Speed", speed);
			}
		} 
	}

	//checks if player is within range and plays sound
	void OnTriggerEnter (Collider other){

		if (other.gameObject.tag == "MainCamera") {
			timer2 = timer2 + Time.deltaTime;
			anim.SetBool ("Attack", true);
			agent.enabled = false;
			audio.PlayOneShot(attackSound);
	
		}
	}

	//countdown, if player is still near after timer ends, it resets the time and removes itself
	void OnTriggerStay (Collider other){
		if (other.gameObject.tag == "MainCamera") {
			timer2 = timer2 + Time.deltaTime;
			// About 3 seconds of continuous contact; LevelScript then respawns the destroyed
			// object on the next frame.
			if (timer2 >= 3f) {
				timer2 = 0f;
				// Zeroing the clock also makes PoScript refill flashlight energy.
				TimeManager.time = 0;
				Destroy (gameObject);

				shadowSkin.enabled = true;
				shadowSkin2.enabled = true;

			}
		}
	}
}
