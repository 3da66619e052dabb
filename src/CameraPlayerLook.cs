using UnityEngine;

//Fo the player camera
public class CameraPlayerLook : MonoBehaviour {

	public Transform target;

	/// <summary>
	/// Captured once in Start, so the camera keeps the distance it had from the target at startup.
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// Lerp factor per step is smoothing times deltaTime. At 5 with a 0.02s fixed step, the camera
	/// closes 10% of the gap each step.
	/// </summary>
	public float smoothing = 5f;

	// Use this for initialization
	void Start () {

		//Set where it's own transition is on the player
		offset = transform.position - target.position;

	}
	
	//called in fixed time 
	void FixedUpdate () {
		//To tell the camera where is the position of the player
		Vector3 targetCamPos = target.position + offset;

		//to to smooth between the camera position and the player
		transform.position = Vector3.Lerp (transform.position, targetCamPos, smoothing * Time.deltaTime);

	
	}
}
