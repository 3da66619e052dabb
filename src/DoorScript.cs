using UnityEngine;

//Used for the doors script
public class DoorScript : MonoBehaviour {
		
		//Add the sounds
		public AudioClip doorRattle, doorOpen;
		//Add the timer
		public float timeDoorOpen;

		//to open the door
		public float timer,
		//To stop the audio
		timer2,
		//to play the audio
		timer3;

		
		//Used for animations
		private Animator animator;
		
		
		
		
		// Use this for initialization
		void Awake () {
			
		}
		
		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
		
		//To make it get the animaotr on it
		animator = GetComponent<Animator> ();

			
			
			

	}
	
	//\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\Doors Above//

//To check if granny is on the trigger
	void OnTriggerEnter(Collider other)
	{
		//To see if the tag are the same
		if (other.gameObject.tag == "Granny") {
			// OnTriggerEnter fires once per entry, so timer3 grows by only one frame's time per
			// entry. It reaches 3 only after many entries.
			timer3 += Time.deltaTime;
			//Play sound as an impact
			audio.PlayOneShot (doorRattle);
			if (timer3 >= 3f)
			{
				//To stop the sound
				audio.Stop();
				
			}
		}
	}
	
	
	
	//To check if granny is on the top of the trigger
	void OnTriggerStay(Collider other)
	{
		//To check if granny's tag are the same
		if (other.gameObject.tag == "Granny") {
			//to make the door open by the timer
			timer += Time.deltaTime;
			// timer goes back to zero on each open, so the open sound repeats every timeDoorOpen
			// seconds while Granny stays. timer2 goes back to zero on each stop, so the audio is
			// stopped once every 5 seconds of stay.
			timer2 += Time.deltaTime;
			
			//if the timer is higher than this
			if (timer >= timeDoorOpen) {
				//To reset the timer
				timer = 0f;
				//To make door open
				animator.SetBool ("Open", true);
				//To play sound and open
				audio.PlayOneShot (doorOpen);
				
				
			}
			//if the timer is higher than this
			if (timer2 >= 5f)
			{
				timer2 = 0f;
				//To stop the sound
				audio.Stop();
				
			}
			
			
		}
	}
}
