/*
 * Draws the main menu with immediate-mode GUI buttons and switches scenes from it. New Game loads
 * IntroFilm, Continue reads the saved level from SaveMethod.method and loads the matching scene,
 * and Quit exits the application.
 */
using UnityEngine;

public class LoadGame : MonoBehaviour {

	public GUIStyle menu;
	public int level;
	GameObject control;

	void Awake () {
	}

	void Update () {


	}

	//GUI Created to load to different levels
	void OnGUI () {
		// GUI.skin is shared, so this replaces the default button style for every GUI.Button drawn
		// after it.
		GUI.skin.button = menu;

		//starts game
		if(GUI.Button(new Rect(Screen.width*0.5923664f,Screen.height*0.349206349f ,Screen.width*0.4580152671f, Screen.height*0.079365075f),"New Game", menu)) {
			Application.LoadLevel ("IntroFilm");
		}

		//Loads a save
		if(GUI.Button(new Rect(Screen.width*0.6030534351f,Screen.height*0.5079365f ,Screen.width*0.4580152671f, Screen.height*0.079365075f),"Continue", menu)) {
			activateControls();
		}

		//quits the game
		if(GUI.Button(new Rect(Screen.width*0.64122134f,Screen.height*0.6666666f ,Screen.width*0.4580152671f, Screen.height*0.079365075f),"Quit", menu)) {
			Application.Quit();
		}
		
	}

	//Once loaded, checks what level they are on and loads accordingly
	public void activateControls() {
		// Each check compares the saved level with one number from 1 to 7; for example, level 3
		// loads ThirdNight. Any other value, such as 0 or 8, matches no check and the menu stays
		// up.
		if (SaveMethod.method.level == 1) {
			Application.LoadLevel("FirstNight");
		}

		if (SaveMethod.method.level == 2) {
			Application.LoadLevel("SecondNight");
		}

		if (SaveMethod.method.level == 3) {
			Application.LoadLevel("ThirdNight");
		}

		if (SaveMethod.method.level == 4) {
			Application.LoadLevel("FourthNight");
		}

		if (SaveMethod.method.level == 5) {
			Application.LoadLevel("FifthNight");
		}

		if (SaveMethod.method.level == 6) {
			Application.LoadLevel("SixthNight");
		}

		if (SaveMethod.method.level == 7) {
			Application.LoadLevel("SeventhNight");
		}
	}
}
