/*
 * Mouse look, a flashlight that drains a shared energy pool, a camera toggle with a night-vision
 * overlay, and a loss check. Horizontal look is driven by the mouse. While the flashlight is on, a
 * ray from the screen centre hides and stops any target tagged "Granny" or "Monster" that it hits.
 * Energy is drained on a timer and restored whenever TimeManager.time is 0. Staying inside a
 * trigger with either target long enough loads "GameOver".
 */
using UnityEngine;
using UnityEngine.UI;


[AddComponentMenu("Camera-Control/PoScript")]


public class PoScriptPC : MonoBehaviour
{
	public static PoScript po;
	public enum RotationAxes { MouseXAndY=0 }
	
	/// <summary>
	/// Static, so every instance shares one value. Awake sets it to startingEnergy, and heal
	/// overwrites it rather than adding to it.
	/// </summary>
	public static int currentEnergy;
	public static int startingEnergy = 100;
	public Slider energySlider;
	public Image energyImage;
	
	public float timeBetweenEnd;
	public float timeBetweenEnd2;
	public float flashSpeed = 5f;
	public Color flashColour = new Color(1f, 0f, 0f, 0.1f);
	
	public Vector2 startPos;   
	public Vector2 direction;
	
	public RotationAxes axes;
	public float sensitivityX = 5f;
	public float sensitivityY = 5f;
	
	private float rotationX = 0F;
	private float rotationY = 0F;
	
	public float minimumY = -70F;
	public float maximumY = 70F;
	public float minimumX = -70F;
	public float maximumX = 70F;
	
	/// <summary>
	/// The drain timer counts every frame, even while the light is off, so switching the light on
	/// after a long pause can drain at once. With a value of 1 and energyDrain 10, a full 100
	/// empties in about ten seconds of light.
	/// </summary>
	public float timeBetweenDrain;
	public int energyDrain = 10;
	public int energyGain = 100;
	
	private float timer;
	public float timer2 = 0;
	public float timer3 = 0;
	public float timer4 = 0;
	
	public float rayLength;
	
	private Light getLight;
	private GameObject nightLens;
	private Camera securityCam;
	private AudioSource pda;
	private AudioSource lightClick;
	private GameObject flashLight;
	
	private NavMeshAgent agentGranny;
	private NavMeshAgent agentShadow;
	private SkinnedMeshRenderer granSkin;
	private SkinnedMeshRenderer granSkin2;
	private SkinnedMeshRenderer granSkin3;
	private SkinnedMeshRenderer shadowSkin;
	private SkinnedMeshRenderer shadowSkin2;
	
	void Awake()
	{
		getLight = GameObject.FindGameObjectWithTag("Flashlight").GetComponent<Light>();
		nightLens = GameObject.FindGameObjectWithTag ("NightVision");
		securityCam = GameObject.FindGameObjectWithTag ("Cam").GetComponent<Camera> ();
		pda = GameObject.Find("PDA").GetComponent<AudioSource> ();
		lightClick = GameObject.Find("Flashlighting").GetComponent<AudioSource> ();
		flashLight = GameObject.FindGameObjectWithTag ("Flashlight");
		
		currentEnergy = startingEnergy;
		
		flashLight.SetActive (true);
		
	}
	
	void Start()
	{
		getLight.enabled = false;
		securityCam.enabled = false;
		nightLens.SetActive (false);
		
	}
	
	void Update ()
	{
		// Only the yaw follows the mouse, clamped to [minimumX, maximumX]. With sensitivity 5, an
		// axis reading of 2 adds 10 degrees per frame until it stops at 70.
		if (axes == RotationAxes.MouseXAndY)
		{
			rotationX += Input.GetAxis("Mouse X") * sensitivityX;
			rotationX = Mathf.Clamp (rotationX, minimumX, maximumX);
			
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
		}
		
		
		if (Input.GetButtonDown ("Flashlight"))
		{
			if(!getLight.enabled)
			{
				getLight.enabled = true;
				lightClick.audio.Play();
			}
			
			else if (getLight.enabled)
			{
				getLight.enabled = false;
				lightClick.audio.Play();
				
			}
		}
		
		// The camera and the night lens are switched together, so the overlay is only shown while
		// the camera is enabled; the PDA sound plays on open and stops on close.
		if(Input.GetButtonDown("Camera"))
		{
			if(!securityCam.enabled)
			{
				securityCam.enabled = (true);
				nightLens.SetActive (true);
				pda.audio.Play();
			}
			
			else if(securityCam.enabled)
			{
				securityCam.enabled = (false);
				nightLens.SetActive (false);
				pda.audio.Stop();
			}
		}
		
		
		// These objects are looked up by name on every frame.
		agentShadow = GameObject.Find("Monster").GetComponent<NavMeshAgent>();
		granSkin = GameObject.Find("GrannyGlasses").GetComponent<SkinnedMeshRenderer>();
		granSkin2 = GameObject.Find("GrannyEye").GetComponent<SkinnedMeshRenderer>();
		granSkin3 = GameObject.Find("GrannySkin").GetComponent<SkinnedMeshRenderer>();
		shadowSkin = GameObject.Find("MonsterSkin").GetComponent<SkinnedMeshRenderer>();
		shadowSkin2 = GameObject.Find("MonsterEye").GetComponent<SkinnedMeshRenderer>();
		
		
		timer += Time.deltaTime;
		RaycastHit hit;
		// The ray starts at the centre of the main camera's screen and reaches rayLength; hits
		// only count while the flashlight is on.
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width/2, Screen.height/2, 0));
		Debug.DrawRay (ray.origin, ray.direction * rayLength, Color.red);
		
		if(getLight.enabled == true && Physics.Raycast(ray, out hit, rayLength))
		{
			Debug.Log ("You are casting a ray");
			print(hit.collider.gameObject.name);
			// A hit disables the target's navigation agent and its renderers, which stops and
			// hides it; nothing here turns them back on.
			if(hit.collider.tag == "Granny")
			{
				agentGranny = GameObject.Find("Granny").GetComponent<NavMeshAgent>();
				agentGranny.enabled = false;
				granSkin.enabled = false;
				granSkin2.enabled = false;
				granSkin3.enabled = false;
				
			}
			
			if(hit.collider.tag == "Monster")
			{
				agentShadow.enabled = false;
				shadowSkin.enabled = false;
				shadowSkin2.enabled = false;
			}
		}
		
		// While the light is on, the image is held at flashColour; once the light is off, each
		// frame moves its colour a flashSpeed * deltaTime fraction toward clear.
		if (getLight.enabled)
		{
			if (timer >= timeBetweenDrain)
			{
				timer = 0;
				TakeDamage (energyDrain);
			}
			
			energyImage.color = flashColour;
			
		}
		
		else
		{
			energyImage.color = Color.Lerp (energyImage.color, Color.clear, flashSpeed * Time.deltaTime);
		}
		
		// This runs on every frame while the shared hour is 0, so energy stays at energyGain until
		// the first hour passes.
		if (TimeManager.time == 0)
		{
			heal (energyGain);
		}
		
		
		
	}
	
	/// <summary>
	/// Energy is not clamped here and can go below zero, for example 5 - 10 = -5; at zero or below
	/// the flashlight is switched off.
	/// </summary>
	public void TakeDamage (int amount)
	{
		currentEnergy -= amount;
		
		energySlider.value = currentEnergy;
		
		
		if (currentEnergy <= 0)
		{
			getLight.enabled = false;
		}
		
		
	}
	
	public void heal (int newAmount)
	{
		currentEnergy = newAmount;
		
		energySlider.value = currentEnergy;
	}
	
	/// <summary>
	/// timer2 and timer3 only grow while contact lasts and are not reset on leaving, so separate
	/// short contacts add up toward timeBetweenEnd and timeBetweenEnd2.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Granny")
		{
			timer2 += Time.deltaTime;
			if (timer2 >= timeBetweenEnd)
			{
				timer2 = 0;
				Application.LoadLevel("GameOver");
				TimeManager.time = 0;
			}
			
		}
		
		if (other.gameObject.tag == "Monster")
		{
			timer3 += Time.deltaTime;
			if (timer3 >= timeBetweenEnd2)
			{
				timer3 = 0;
				Application.LoadLevel("GameOver");
				TimeManager.time = 0;
			}
		}
	}
	
}
