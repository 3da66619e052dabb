/*
 * Plays an intro sequence: five cameras are found by name in Awake, hidden in Start, then shown
 * one at a time as six timers pass their thresholds. The last threshold loads "FirstNight", and a
 * Skip button jumps there early.
 */
using UnityEngine;

public class SceneControl : MonoBehaviour
{
	public static SceneControl scene;
	public float timeBetweenEnable1;
	public float timeBetweenEnable2;
	public float timeBetweenEnable3;
	public float timeBetweenEnable4;
	public float timeBetweenEnable5;
	public float timeBetweenEnable6;
	
	public float timer1= 0;
	public float timer2= 0;
	public float timer3= 0;
	public float timer4= 0;
	public float timer5= 0;
	public float timer6= 0;
	
	private GameObject firstCam;
	private GameObject secondCam;
	private GameObject thirdCam;
	private GameObject fourthCam;
	private GameObject fifthCam;
	
	public GUIStyle start;
	
	public AudioListener listen;
	
	// Use this for initialization
	void Awake ()
	{
		firstCam = GameObject.Find ("GrannyCamera");
		secondCam = GameObject.Find ("GrannyCamera2");
		thirdCam = GameObject.Find ("GrannyCamera3");
		fourthCam = GameObject.Find ("PoCamera");
		fifthCam = GameObject.Find ("ShadowCamera");
	}
	
	void Start ()
	{
		firstCam.SetActive (false);
		secondCam.SetActive (false);
		thirdCam.SetActive (false);
		fourthCam.SetActive (false);
		fifthCam.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// All six timers start together, so each threshold is a time from the start; for example,
		// 5 and 10 show the first camera from 5 s to 10 s.
		timer1 += Time.deltaTime;
		timer2 += Time.deltaTime;
		timer3 += Time.deltaTime;
		timer4 += Time.deltaTime;
		timer5 += Time.deltaTime;
		timer6 += Time.deltaTime;
		
		
		// Later blocks run after earlier ones, so once a later threshold has passed, its
		// SetActive(false) overrides the earlier camera's true on each frame.
		if (timer1 >= timeBetweenEnable1)
		{
			firstCam.SetActive (true);
		}
		
		
		if(timer2 >= timeBetweenEnable2)
		{
			firstCam.SetActive (false);
			secondCam.SetActive (true);
		}
		
		if(timer3 >= timeBetweenEnable3)
		{
			secondCam.SetActive (false);
			thirdCam.SetActive (true);
		}
		
		if(timer4 >= timeBetweenEnable4)
		{
			thirdCam.SetActive (false);
			fourthCam.SetActive (true);
		}
		
		if(timer5 >= timeBetweenEnable5)
		{
			fourthCam.SetActive (false);
			fifthCam.SetActive (true);
		}
		
		// The shared hour and all timers are reset along with the level load, so the sequence and
		// the night's clock both start from zero.
		if(timer6 >= timeBetweenEnable6)
		{
			fifthCam.SetActive (false);
			Application.LoadLevel ("FirstNight");
			TimeManager.time = 0;
			timer1 = 0;
			timer2 = 0;
			timer3 = 0;
			timer4 = 0;
			timer5 = 0;
			timer6 = 0;
		}
		
		// In scene 2, every intro camera is kept hidden.
		if(Application.loadedLevel == 2)
		{
			firstCam.SetActive (false);
			secondCam.SetActive (false);
			thirdCam.SetActive (false);
			fourthCam.SetActive (false);
			fifthCam.SetActive (false);
		}
		
		
	}
	
	void OnGUI ()
	{
		
		
		// Assigning the style to the skin changes every GUI button drawn after this point.
		GUI.skin.button = start;
		if (GUI.Button (new Rect(Screen.width * 0.839694656f, Screen.height * 0.873015873f, Screen.width * 0.458015267f, Screen.height * 0.079365075f), "Skip", start))
		{
			Application.LoadLevel ("FirstNight");
			TimeManager.time = 0;
		}
	}
}
