/*
 * Runs the player's view: a flashlight with a draining energy meter, a security camera toggle,
 * touch-driven horizontal look and game over when an enemy stays in contact. Awake caches scene
 * objects and fills energy; Start turns the light, camera and night lens off. Each Update re-finds
 * the enemy renderers and casts a ray from the screen centre while the light is on, disabling the
 * agent and renderers of a granny or monster it hits. It also drains energy on a timer and refills
 * it while TimeManager.time is 0. OnGUI's buttons switch the light and camera.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/PoScript")]
public class PoScript : MonoBehaviour {

	public static PoScript po;

	public float flashSpeed = 5f;                               // The speed the flashColour will fade
	public Color flashColour = new Color(1f, 0f, 0f, 0.1f);     // The colour the damageImage is set to, to flash.

	public enum RotationAxes { MouseXAndY = 0}

	//GUI Styles
	public GUIStyle set;
	public GUIStyle box;
	/// <summary>
	/// Static, so all PoScript instances share one energy value; TakeDamage and heal both write it
	/// and copy it to energySlider.
	/// </summary>
	public static int currentEnergy;
	public static int startingEnergy = 100;
	public UnityEngine.UI.Slider energySlider;
	public UnityEngine.UI.Image energyImage;

	/// <summary>
	/// Seconds of continuous trigger contact before GameOver loads: timeBetweenEnd for a
	/// Granny-tagged collider, timeBetweenEnd2 for a Monster-tagged one.
	/// </summary>
	public float timeBetweenEnd;
	public float timeBetweenEnd2;
	public Vector2 startPos;
	
	public Vector2 direction;
	public bool directionChosen;
	
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 5f;
	public float sensitivityY = 5f;
	
	public float minimumY = -70f;
	public float maximumY = 70f;
	
	public float minimumX = -70f;
	public float maximumX = 70f;
	
	float rotationX = 0F;
	float rotationY = 0F;

	/// <summary>
	/// Seconds between drains while the light is on. For example, with 2 seconds and energyDrain
	/// 10, a full 100 energy lasts about 10 drains, roughly 20 seconds of light.
	/// </summary>
	public float timeBetweenDrain;
	private float timer;
	public float timer2;
	public float timer3;
	public float timer4;
	

	public int energyDrain = 10;
	public int energyGain = 100;
	public float rayLength;

	//World 
	Light getLight;
	GameObject nightLens;
	Camera securityCam;
	AudioSource pda;
	AudioSource lightClick;
	GameObject flashLight;

	//Monster GameObjects
	NavMeshAgent agentGranny;
	NavMeshAgent agentShadow;

	SkinnedMeshRenderer granSkin;
	SkinnedMeshRenderer granSkin2;
	SkinnedMeshRenderer granSkin3;

	SkinnedMeshRenderer shadowSkin;
	SkinnedMeshRenderer shadowSkin2;
	 
	void Awake () {

		//Finds components
		getLight = GameObject.FindGameObjectWithTag ("Flashlight").GetComponent<Light> ();
		nightLens = GameObject.FindGameObjectWithTag ("NightVision");
		securityCam = GameObject.FindGameObjectWithTag ("Cam").GetComponent<Camera> ();
		pda = GameObject.Find ("PDA").GetComponent<AudioSource> ();
		lightClick = GameObject.Find ("Flashlighting").GetComponent<AudioSource> ();
		flashLight = GameObject.FindGameObjectWithTag ("Flashlight");

		//starting energy
		currentEnergy = startingEnergy;

		flashLight.SetActive (true);
	}

	/// <summary>
	/// Runs after every Awake, so the cached light, camera and lens exist; all three stay off until
	/// the OnGUI buttons enable them.
	/// </summary>
	void Start () {

		//False by default, able to turn on and off
		getLight.enabled = false;
		securityCam.enabled = false;
		nightLens.SetActive (false);
	}

	// Update is called once per frame
	void Update () {

		//checks for monsters
		agentShadow = GameObject.Find ("Monster").GetComponent<NavMeshAgent> ();
		// These lookups run every frame, so respawned objects are picked up; a name that is not
		// found makes GetComponent throw.
		granSkin = GameObject.Find ("GrannyGlasses").GetComponent<SkinnedMeshRenderer> ();
		granSkin2 = GameObject.Find ("GrannyEye").GetComponent<SkinnedMeshRenderer>();
		granSkin3 = GameObject.Find ("GrannySkin").GetComponent<SkinnedMeshRenderer>();

		shadowSkin = GameObject.Find ("MonsterSkin").GetComponent<SkinnedMeshRenderer>();
		shadowSkin2 = GameObject.Find ("MonsterEye").GetComponent<SkinnedMeshRenderer>();

		//used for draining energy
		timer = timer + Time.deltaTime;

		//3D raycasting for the flashlight.
		RaycastHit hit;
		// The ray passes through the screen centre, so the flashlight hits whatever is straight
		// ahead of the camera.
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2,Screen.height / 2,0));
		Debug.DrawRay(ray.origin, ray.direction * rayLength, Color.red);
		
		if(getLight.enabled && Physics.Raycast (ray, out hit, rayLength)) {
			
			Debug.Log ("You are casting a ray");
			print(hit.collider.gameObject.name);
			
			if(hit.collider.tag == "Granny"){

				//disables monster when raycasted
				agentGranny = GameObject.Find("Granny").GetComponent<NavMeshAgent>();
				agentGranny.enabled = false;

				granSkin.enabled = false;
				granSkin2.enabled = false;
				granSkin3.enabled = false;
			}
			
			if(hit.collider.tag == "Monster") {
				// This agent was found from the object named Monster at the top of Update, not
				// from the hit collider.
				agentShadow.enabled = false;

				shadowSkin.enabled = false;
				shadowSkin2.enabled = false;
			}
		}
		
		//check is flashlight is on
		if (getLight.enabled) {

			//drain energy over time
			if (timer >= timeBetweenDrain) {
				// timer counts even while the light is off, so switching the light on after a long
				// pause drains at once.
				timer=0f;
				TakeDamage(energyDrain);
			}

			//flash the current energy screen when energy is being consumed
			energyImage.color = flashColour;

		} else{
			// Each frame moves the tint flashSpeed times deltaTime of the way toward transparent;
			// with 5 at 60 fps that is about 8% per frame, so it mostly fades in half a second.
			energyImage.color = Color.Lerp (energyImage.color, Color.clear, flashSpeed * Time.deltaTime);
		}

		//Mobile flashlight touch script
		if (Input.touchCount > 0) {
			// Only the first touch is read: Began stores the start point, Moved records the drag
			// and enables looking, and Ended stops it.
			Touch t = Input.GetTouch (0);
			switch (t.phase) {
			case TouchPhase.Began:
				startPos = t.position;
				break;
				
			case TouchPhase.Moved:
				direction = t.position - startPos;
				directionChosen = true;
				break;
				
			case TouchPhase.Ended:
				directionChosen = false;
				break;
			}
		}
		
	    // Yaw adds Mouse X times sensitivityX and is clamped; for example, 68 plus 1 times 5 gives
	    // 73, clamped to 70.
	    if (directionChosen && axes == RotationAxes.MouseXAndY)
	    {
			rotationX += Input.GetAxis("Mouse X") * sensitivityX;
			rotationX = Mathf.Clamp (rotationX, minimumX, maximumX);
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
		}
		
		//if the current level is completed, energy is replaced
		if (TimeManager.time == 0) {
			// heal sets the energy to energyGain instead of adding to it, so the meter is held
			// there while TimeManager.time stays 0.
			heal (energyGain);
		}
	}

	//Energy Management for UI
	public void TakeDamage (int amount){

		// Energy can drop below zero, for example 5 minus 10 gives -5; at 0 or less the light
		// switches off.
		currentEnergy -= amount;
		
		//adjust slider
		energySlider.value = currentEnergy;

		if (currentEnergy <= 0) {
			getLight.enabled = false;
		}
	}

	public void heal (int newAmount) {

		currentEnergy = newAmount;
		energySlider.value = currentEnergy;
	}

	//UI 
	void OnGUI(){

		GUI.skin.button = set;
		GUI.skin.button = box;

		// Rectangles are fractions of the screen size, so the panel scales with resolution.
		GUI.Box (new Rect (Screen.width*0.8778626f, Screen.height*0.3174603f, Screen.width*0.25723472f, Screen.height*0.12048192f), "Flashlight", box);

		if(GUI.Button(new Rect(Screen.width*0.90076333f,Screen.height*0.39682537f ,Screen.width*0.25723472f, Screen.height*0.06024096f),"ON", set)) {
			// ON works at any energy level; if energy is at or below 0, the next drain in Update
			// switches the light off again.
			getLight.enabled = true;

			lightClick.audio.Play ();
		}
		
		if(GUI.Button(new Rect(Screen.width*0.90076333f,Screen.height*0.47619045f ,Screen.width*0.25723472f, Screen.height*0.06024096f),"OFF", set)) {
			getLight.enabled = false;

			lightClick.audio.Play ();
		}

		GUI.Box (new Rect (Screen.width*0.030534351f, Screen.height*0.3174603f, Screen.width*0.15655577f, Screen.height*0.12048192f), "Camera", box);

		if(GUI.Button(new Rect(Screen.width*0.045801528f,Screen.height*0.39682537f ,Screen.width*0.15655577f, Screen.height*0.06024096f),"ON", set)) {
			// The security camera and the night-vision lens switch together, and the PDA sound
			// starts or stops with them.
			securityCam.enabled = true;
			nightLens.SetActive (true);

			pda.audio.Play ();
		}
		
		if(GUI.Button(new Rect(Screen.width*0.045801528f,Screen.height*0.47619045f ,Screen.width*0.15655577f, Screen.height*0.06024096f),"OFF", set)) {
			securityCam.enabled = false;
			nightLens.SetActive (false);

			pda.audio.Stop ();
		}


	} 

	//monster collider, restarts level
	void OnTriggerStay (Collider other){

		if (other.gameObject.tag == "Granny") {
			// timer2 is kept when contact ends, so separate contacts add up; with timeBetweenEnd
			// 3, two contacts of 1.5 seconds reach game over.
			timer2 = timer2 + Time.deltaTime;

			if (timer2 >= timeBetweenEnd) {
				timer2 =0f;
				Application.LoadLevel ("GameOver");
				TimeManager.time=0;
			}
		}

		if (other.gameObject.tag == "Monster") {
			timer3 = timer3 + Time.deltaTime;
			
			if (timer3 >= timeBetweenEnd2) {
				timer3 = 0f;
				Application.LoadLevel ("GameOver");
				TimeManager.time=0;
			}
		}
	}
}
