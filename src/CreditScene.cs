using UnityEngine;

//To be used in the credit scene
public class CreditScene : MonoBehaviour {
	//to make it slide vertical
	public float speed;
	//to see how long it's used
	public float gameOver;
	/// <summary>
	/// Seconds since the scene started. The main menu loads once it reaches gameOver. For example,
	/// with speed 20 and gameOver 10 the object rises 200 units first.
	/// </summary>
	public float timer;

	//Used to deactivate game control
	private GameObject control;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//to find the gamecontrol
		control = GameObject.FindGameObjectWithTag ("GameControl");
		//If it's not empty
		if (control != null) {
			//To stop it from being there
			control.SetActive (false);
		}
		//Increase the timer
		timer += Time.deltaTime;
		//To translate it up vertically
		gameObject.transform.Translate (Vector3.up * Time.deltaTime * speed);

		//If timer is more than time needed
		if (timer >= gameOver) {
			//to go back to original scene
			Application.LoadLevel ("MainMenu");
		}
	
	}
}
