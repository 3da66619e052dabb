/*
 * Prepares the scene when it loads. Awake caches the flashlight Light and the bedroom door and
 * closet Animators by tag and name; Start then resets TimeManager.time to 0, spawns the granny and
 * shadow prefabs at fixed poses and puts the light and doors into their starting state.
 */
using UnityEngine;

public class LevelScript3 : MonoBehaviour {
	
	Transform granPosition;
	Transform monPosition;
	
	private Light fl;
	private Animator animator;
	private Animator closetDoor;
	
	void Awake(){
		fl = GameObject.FindGameObjectWithTag ("Flashlight").GetComponent<Light> ();
		animator = GameObject.Find ("BedroomDoors").GetComponent<Animator> ();
		closetDoor = GameObject.Find ("Closet").GetComponent<Animator>();
	}
	
	// Use this for initialization
	void Start () {
		TimeManager.time = 0;
		
		//instantiate enemies in beginning position
		GameObject grannyTemp = Instantiate(Resources.Load("Prefabs/GrannyGran", typeof (GameObject)), new Vector3 (-6, 0, 0f), Quaternion.Euler (0, 359, 0)) as GameObject;
		GameObject shadowTemp = Instantiate (Resources.Load ("Prefabs/MonsterShadow", typeof (GameObject)), new Vector3 (-17f, 0f, -1f), Quaternion.Euler(0, 357, 0)) as GameObject;
		
		grannyTemp.name = "GrannyGran";
		shadowTemp.name = "MonsterShadow";
		
		fl.enabled = false;
		animator.SetBool ("Open", false);
		// Closetthird and Closetsecond are cleared before Closetfirst is set, leaving Closetfirst
		// as the only one of the three that is true.
		closetDoor.SetBool ("Closetthird", false);
		closetDoor.SetBool ("Closetsecond", false);
		closetDoor.SetBool ("Closetfirst", true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
