using UnityEngine;

/// <summary>
/// One instance persists across scene loads. It runs the lightning, closet, house light and
/// night-advance timers.
/// </summary>
public class ControlScript : MonoBehaviour {
	
	
	//To make it so no other one is created
	public static ControlScript control;

	//the time between lightning
	public float timeBetweenSlide2, 
	timeBetweenSlide3,
	timeBetweenStrike,
	timeHouseLightDisables;
	/// <summary>
	/// Each timer counts on its own and goes back to zero when it fires, so every event repeats at
	/// its own interval.
	/// </summary>
	private float timer,
	timer2,
	timer3,
	timer6;



	public int getTime;

	//Sounds
	private AudioSource closetSound;
	//these animators are used to the closet and door to slide
	private Animator animDoor;
	private Animator animCloset;
	private Animator animGran;

	//To set the lightning up to flash
	private GameObject whiteStrike;
	//To set Granny to disable
	private GameObject gran,
	shadow,
	houseLights,
	child;
	//To show the title page images
	private GameObject image,
	image2,
	image3,
	image4,
	image5,
	image6,
	image7;


	//wakes up first
	void Awake () {
		//if control is empty, tehn set another one in there
		if (control == null) {
			//To stop the object destroying on new scenes
			DontDestroyOnLoad (gameObject);
			// Only the first instance is kept. Destroy is deferred to the end of the frame, so the
			// lookups below still run on a duplicate before it goes.
			control = this;
			//If none are there, then change back to the one stored
		} else if (control != this) {
			//destroy the extra one that is made
			Destroy (gameObject);
		}

		//To find the appropriate animator on the door
		animDoor = GameObject.Find ("BedroomDoors").GetComponent<Animator> ();

		//To find the appropriate animator on the closet with the controls
		animCloset = GameObject.Find ("Closet").GetComponent<Animator> ();
		//Find the white strike
		whiteStrike = GameObject.Find ("LightningPlane");

		//Find the closet sound
		closetSound = GameObject.Find ("Closet").GetComponent<AudioSource> ();




		//Find the gameobject for the monsters
		gran = GameObject.Find ("Granny");
		// These lookups run only in Awake, so they refer to objects in the scene this instance
		// first woke in.
		shadow = GameObject.Find ("Monster");

		//Find the gameobject for the lights
		houseLights = GameObject.Find ("LivingRoomLight");

		//Set the strike to not show up at first
		whiteStrike.SetActive (false);

		//to find the gamecontrol
		child = GameObject.Find ("GameControl");

		//If it's not empty
		if (animGran != null) {
		//Find granny's animator details
		animGran = GameObject.Find ("Granny").GetComponent<Animator> ();
		}
		//Find the image, show the image, and then not show the image
		image = GameObject.Find ("RawImage");

		//Find the image, show the image, and then not show the image
		image2 = GameObject.Find ("RawImage2");

		//Find the image, show the image, and then not show the image
		image3 = GameObject.Find ("RawImage3");

		//Find the image, show the image, and then not show the image
		image4 = GameObject.Find ("RawImage4");

		//Find the image, show the image, and then not show the image
		image5 = GameObject.Find ("RawImage5");

		//Find the image, show the image, and then not show the image
		image6 = GameObject.Find ("RawImage6");

		//Find the image, show the image, and then not show the image
		image7 = GameObject.Find ("RawImage7");
	}

	/// <summary>
	/// All seven images start hidden. Each is shown only while leaving a night and hidden again in
	/// the next scene.
	/// </summary>
	void Start () {
		
	
		//Set theimage to not show up at first, but will be activated
		image.SetActive (false);
		//Set theimage to not show up at first, but will be activated
		image2.SetActive (false);
		//Set theimage to not show up at first, but will be activated
		image3.SetActive (false);
		//Set theimage to not show up at first, but will be activated
		image4.SetActive (false);
		//Set theimage to not show up at first, but will be activated
		image5.SetActive (false);
		//Set theimage to not show up at first, but will be activated
		image6.SetActive (false);
		//Set theimage to not show up at first, but will be activated
		image7.SetActive (false);
		control.enabled = (true);


	}
	void Update () {

		control.enabled = (true);

		//If the control gameobject is not there
		if (child == null) {
			//Look it up again, as it can't be shown while it is gone
			child = GameObject.Find ("GameControl");
		}
		//Set the lightning plane to not be seen at the start
		whiteStrike.SetActive (false);



		//Increase timer
		timer += Time.deltaTime;
		timer2 += Time.deltaTime;
		timer3 += Time.deltaTime;
		timer6 += Time.deltaTime;

		//If timer is higher than the  time set
		if (timer >= timeBetweenStrike) {
			// Update switches the plane off again at its top, so each strike is visible for a
			// single frame.
			timer = 0f;
			//Set the strike to show up for an instant
			whiteStrike.SetActive (true);
		}

		// The slide 2 and slide 3 timers start together. The third slide comes after the second
		// only if timeBetweenSlide3 is larger.
		if (timer2 >= timeBetweenSlide2) {
			//reset timer
			timer2 = 0f;
			//Set the slide to be false so it does implode
			animCloset.SetBool ("Closetfirst", false);
			//Reset this one as well to make sure
			animCloset.SetBool ("Closetsecond", true);
			//Play Sound
			closetSound.audio.Play ();
		}

		//if the timer is what is sttaed between the number stated
		if (timer3 >= timeBetweenSlide3) {
			timer3 = 0f;
			//To slide it up than left to be animated
			animCloset.SetBool ("Closetsecond", false);

			//Final slide
			animCloset.SetBool ("Closetthird", true);
			//Play Sound
			closetSound.audio.Play ();
		}
		//if timer 6 is this then
		if (timer6 >= timeHouseLightDisables) {
			// The time check below runs after this in the same frame. While TimeManager.time is 0,
			// the light is switched straight back on.
			timer6 = 0f;
			//To disable the light
			houseLights.SetActive (false);
		}

		//If time difference is not there
		if (TimeManager.time == 0) {
			//Enables the houselights
			houseLights.SetActive (true);
		}
		//If the first level is loaded
		if (Application.loadedLevel == 2) {
			//To make it show up again after deletion
			child.SetActive (true);

		}
		//If the second level is loaded
		if (Application.loadedLevel == 3) {
			//To make it show up again after deletion
			child.SetActive (true);
			// Each night's build index hides the image shown while leaving the index before it.
			// For example, image is shown leaving index 2 and hidden here at index 3.
			image.SetActive (false);

		}
		//if the third lvl is loaded
		if (Application.loadedLevel == 4) {
			//enable the control scrtip
			child.SetActive (true);
			//Set image2 to not show up
			image2.SetActive (false);

		}
		//4
		if (Application.loadedLevel == 5) {
			child.SetActive (true);
			//Set image3 to not show up
			image3.SetActive (false);

		}
		//5
		if (Application.loadedLevel == 6) {
			child.SetActive (true);
			//Set image4 to not show up
			image4.SetActive (false);

		}
		//6
		if (Application.loadedLevel == 7) {
			child.SetActive (true);
			//Set image5 to not show up
			image5.SetActive (false);

		}
		//7
		if (Application.loadedLevel == 8) {
			child.SetActive (true);
			//Set image6 to not show up
			image6.SetActive (false);

		}
		//9
		if (Application.loadedLevel == 10) {
			//fset image7 to not be seen anymore
			image7.SetActive (false);

		}



		//2
		if (TimeManager.time == 6 && Application.loadedLevel == 2) {
			//To make it so the game loads the second scene and level
			Application.LoadLevel ("SecondNight");
			//get the child gameobject to activate
			child.SetActive (true);
			//Destroy the monsters
			Destroy (gran);
			Destroy (shadow);
			image.SetActive (true);
			// Setting time back to 0 stops this block from firing again next frame. Through the
			// check above, it also turns the house light back on.
			TimeManager.time = 0;

			//Reset all of the doors to false
			animCloset.SetBool ("Closetsecond", false);
			//reset it 
			animCloset.SetBool ("Closetthird", false);


			//Reset
			animCloset.SetBool ("Closetfirst", true);

			// Puts the closet back to its first stage and the door bool back to false before the
			// next night.
			animDoor.SetBool ("Open", false);

		}

		//3
		if (TimeManager.time == 6 && Application.loadedLevel == 3) {
			//To make it show up again after deletion
			child.SetActive (true);
			Destroy (gran);
			Destroy (shadow);

			// Application.LoadLevel does not switch scenes until after this frame, so the
			// statements that follow still act on current objects.
			Application.LoadLevel ("ThirdNight");

			//To show the image up in the meantime
			image2.SetActive (true);
			TimeManager.time = 0;

			//Reset all doors
			animCloset.SetBool ("Closetsecond", false);
			animCloset.SetBool ("Closetthird", false);
			//Reset doors
			animCloset.SetBool ("Closetfirst", true);

			animDoor.SetBool ("Open", false);

		}

		//4
		if (TimeManager.time == 6 && Application.loadedLevel == 4) {

			Application.LoadLevel ("FourthNight");
			child.SetActive (true);
			//Destroy gameobjects of the monsters
			Destroy (gran);
			Destroy (shadow);

			//Show this image in the meantime of Level 5
			image3.SetActive (true);
			TimeManager.time = 0;

			//Reset all doors
			animCloset.SetBool ("Closetsecond", false);
			animCloset.SetBool ("Closetthird", false);
			//Reset doors
			animCloset.SetBool ("Closetfirst", true);

			animDoor.SetBool ("Open", false);
		}

		// A night advances only when time equals 6 exactly. The build index is one above the night
		// number, so index 5 is the fourth night and loads FifthNight.
		if (TimeManager.time == 6 && Application.loadedLevel == 5) {

			Application.LoadLevel ("FifthNight");
			child.SetActive (true);
			Destroy (gran);
			Destroy (shadow);
			//To show this image in the meantime of Level 6
			image4.SetActive (true);
			TimeManager.time = 0;

			//Reset all of the doors
			animCloset.SetBool ("Closetsecond", false);
			//reset all to not be true
			animCloset.SetBool ("Closetthird", false);

			//Reset doors
			animCloset.SetBool ("Closetfirst", true);

			animDoor.SetBool ("Open", false);
		}

		if (TimeManager.time == 6 && Application.loadedLevel == 6) {

			Application.LoadLevel ("SixthNight");
			child.SetActive (true);
			//To destroy monster gameobjects
			Destroy (gran);
			Destroy (shadow);


			//To show the image in the meantime
			image5.SetActive (true);
			TimeManager.time = 0;

			//Reset all doors
			animCloset.SetBool ("Closetsecond", false);
			//reste all to not be true
			animCloset.SetBool ("Closetthird", false);
			//Reset doors
			animCloset.SetBool ("Closetfirst", true);

			animDoor.SetBool ("Open", false);
		}

		if (TimeManager.time == 6 && Application.loadedLevel == 7) {

			//Load level
			Application.LoadLevel ("SeventhNight");
			child.SetActive (true);
			Destroy (gran);
			Destroy (shadow);


			//To show the image aswell
			image6.SetActive (true);
			TimeManager.time = 0;

			//Reset all doors
			animCloset.SetBool ("Closetsecond", false);
			animCloset.SetBool ("Closetthird", false);
			//Reset doors
			animCloset.SetBool ("Closetfirst", true);

			animDoor.SetBool ("Open", false);
		}
			//To do the last level
		if (TimeManager.time == 6 && Application.loadedLevel == 8) {

			// The last night, index 8, goes to credits. Only this transition enables
			// TimeManager.text, and it does not reactivate child.
			Application.LoadLevel ("CreditScene");
			//Control the text in credits here
			TimeManager.text.enabled = (true);
			//To destroy game objects
			Destroy (gran);
			Destroy (shadow);
			//To show this last image up before this happens
			image7.SetActive (true);
			TimeManager.time = 0;

			//Reset all doors
			animCloset.SetBool ("Closetsecond", false);
			//Reset all doors
			animCloset.SetBool ("Closetthird", false);

			//Reset doors
			animCloset.SetBool ("Closetfirst", true);

			animDoor.SetBool ("Open", false);
		}

	

	}
}
