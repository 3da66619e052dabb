using UnityEngine;

//For granny's spawning
public class GrannySpawn : MonoBehaviour {

	//To be toggled to enable 
	public float timeBetweenEnable;
	//To be toggled to spawn in time
	public float timer;

	//To make granny see the player through the trigger and navmesh
	private NavMeshAgent agentGranny;
	//To find granny's body parts
	private SkinnedMeshRenderer granSkin,
	granSkin2,
	granSkin3;


	//wakes up first
	void Awake () {

	}
	
	// Use this for initialization
	void Start () {
		//To find the navmesh agent for granny
		agentGranny = GameObject.Find ("Granny").GetComponent<NavMeshAgent> ();

		//To find all of the body parts for granny
		granSkin = GameObject.Find ("GrannyGlasses").GetComponent<SkinnedMeshRenderer>();
		// The interval is drawn once here as 10 to 30 seconds, and every later respawn reuses it.
		granSkin2 = GameObject.Find ("GrannyEye").GetComponent<SkinnedMeshRenderer>();
		granSkin3 = GameObject.Find ("GrannySkin").GetComponent<SkinnedMeshRenderer>();

		//to make granny appear in random times
		//To detrmine the time spawning
		timeBetweenEnable = Random.Range (10f, 30f);
	}
	
	// Update is called once per frame
	void Update () {
		//To update the wat
		newUpdate ();
	}

	//The new update called every frame
	public void newUpdate ()
	{
		//Increase the timer
		timer += Time.deltaTime;
		
		//when the timer matches to what is being added in to enable granny
		if (timer >= timeBetweenEnable) {

			//To find the navmesh agent for granny
			agentGranny = GameObject.Find ("Granny").GetComponent<NavMeshAgent> ();
			
			//To find all of the body parts for granny
			granSkin = GameObject.Find ("GrannyGlasses").GetComponent<SkinnedMeshRenderer>();
			// Looked up again each time it fires, so a Granny object recreated under the same
			// names is picked up.
			granSkin2 = GameObject.Find ("GrannyEye").GetComponent<SkinnedMeshRenderer>();
			granSkin3 = GameObject.Find ("GrannySkin").GetComponent<SkinnedMeshRenderer>();

			//Set back to zero
			timer = 0f;
			//enable the agent again
			agentGranny.enabled = (true);
			
			//to show all body parts again for granny
			granSkin.enabled = (true);
			granSkin2.enabled = (true);
			granSkin3.enabled = (true);
			
		}
	}
}
