using UnityEngine;

//For the game over
public class GameOverScript : MonoBehaviour {
	//To load a new design for the scene
	public GUIStyle lose;

	//To disallow more to show up
	private GameObject control;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		//To find the gamecontrol
		control = GameObject.FindGameObjectWithTag ("GameControl");
		//If it's not empty
		if (control != null) {
			//Do not allow it to show up anymore
			control.SetActive (false);
		}
	}

	//To show up on OnGUI
	void OnGUI(){
		//To follow the same style
		GUI.skin.button = lose;
		//To try and again based on ratios
		if (GUI.Button (new Rect (Screen.width * 0.580152672f, Screen.height * 0.444444444f, Screen.width * 0.458015267f, Screen.height * 0.0793650794f), "Try Again", lose)) {
			//activates the controls to run properly
			activateControls();
		}
		//To give up and go back tothe main menu activates the scripts
		if (GUI.Button (new Rect (Screen.width * 0.592366412f, Screen.height * 0.53968254f, Screen.width * 0.458015267f, Screen.height * 0.0793650794f),"Give Up", lose)) {
			//To go back to the original page
			Application.LoadLevel ("MainMenu");
		}
	}
	//To go back to the level from the save method script level
	public void activateControls(){
		//if level is this
		if (SaveMethod.method.level == 1) {
			//go back to the first room of the module
			Application.LoadLevel ("FirstNight");
		}
		//To go back to that night
		if (SaveMethod.method.level == 2) {
			//go back to the first room of the module
			Application.LoadLevel("SecondNight");
			
		}
		//next night scene
		if (SaveMethod.method.level == 3) {
			// SaveMethod.method.level values 1 to 7 each map to their night scene. Any other value
			// makes Try Again do nothing. Button rects are screen fractions, e.g. 1000×600 puts
			// Try Again at about (580, 267), 458×48.
			Application.LoadLevel("ThirdNight");
		}
		//Fourth night
		if (SaveMethod.method.level == 4) {
			//Load the night scene
			Application.LoadLevel("FourthNight");
		}
		//Fifth night
		if (SaveMethod.method.level == 5) {
			//Load the fifth night
			Application.LoadLevel("FifthNight");
		}
		//Sixth night
		if (SaveMethod.method.level == 6) {
			//Load the next night
			Application.LoadLevel("SixthNight");
		}
		//Seventh night
		if (SaveMethod.method.level == 7) {
		//go back to the scene
			Application.LoadLevel("SeventhNight");
		}
	}
	
}
