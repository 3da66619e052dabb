/*
 * Keeps a single level controller alive across scene loads and makes sure a granny and a shadow
 * monster are present. Start resets TimeManager.time and spawns both prefabs from Resources at
 * fixed poses; Update looks each one up by tag every frame and respawns the missing one at that
 * same pose.
 */
using UnityEngine;

public class LevelScript : MonoBehaviour {
	
	//class initialization
	public static LevelScript script;

	private Animator anim;
	private Animator closetDoor;
	private GameObject gran;
	private GameObject shadow;

	//Check if class exists before spawning enemies
	void Awake(){
		// The first instance claims the static script and is kept through DontDestroyOnLoad; any
		// later instance destroys its own GameObject, so only one controller remains.
		if (script==null) {
			DontDestroyOnLoad(gameObject);
			script=this;
		}
		else if (script!=this) {
			Destroy(gameObject);
		}
	}
	
	// Use this for initialization
	void Start () {

		TimeManager.time = 0;

		//instantiate enemies in beginning position
		GameObject grannyTemp = Instantiate(Resources.Load("Prefabs/GrannyGran", typeof (GameObject)), new Vector3 (-6, 0, 0f), 
		                                    Quaternion.Euler (0, 359, 0)) as GameObject;

		GameObject shadowTemp = Instantiate (Resources.Load ("Prefabs/MonsterShadow", typeof (GameObject)), new Vector3 (-17f, 0f, -1f), Quaternion.Euler
		                                     (0, 357, 0)) as GameObject;

		// Instantiate appends (Clone) to the names of new objects, so renaming restores the plain
		// prefab names.
		grannyTemp.name = "GrannyGran";
		shadowTemp.name = "MonsterShadow";
		
	}
	
	// Update is called once per frame
	void Update () {

		//check for grannies
		gran = GameObject.FindGameObjectWithTag ("Granny");
		shadow = GameObject.FindGameObjectWithTag ("Monster");

	    //instantiate if level doesn't have them
		if (gran==null) {

			GameObject grannyTemp = Instantiate(Resources.Load("Prefabs/GrannyGran", typeof (GameObject)), new Vector3 (-6, 0, 0f), 
			                                    Quaternion.Euler (0, 359, 0)) as GameObject;
			grannyTemp.name = "GrannyGran";
		}

		if (shadow==null) {
			GameObject shadowTemp = Instantiate (Resources.Load ("Prefabs/MonsterShadow", typeof (GameObject)), new Vector3 (-17f, 0f, -1f), Quaternion.Euler
			                                     (0, 357, 0)) as GameObject;
			shadowTemp.name = "MonsterShadow";
		}



	}
}
