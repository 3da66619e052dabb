using UnityEngine;

/// <summary>
/// Sweeps a security camera and its swivel back and forth between StartAngle and EndAngle.
/// </summary>
public class AutoPan : MonoBehaviour {
	
	//2 models are needed and the cable one is disabled
	// Use this for initialization
	
	public GameObject CableModel;
	public GameObject CameraModel;
	public GameObject SwivelModel;
	public float TurnSpeed = 0.25f;
	
	public float StartAngle = 90f;
	public float EndAngle = 270f;
	
	private float currentAngle;
	private int moveDir = 1;
	
	void Start () 
	{
		CableModel.renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// If headed towards the start angle and haven't got there yet then lerp towards it, otherwise flip direction
		// and perform the same steps for the ending angle
		if (moveDir == 1)
		{
			// Lerping never quite reaches the target, so the direction flips once within 10
			// degrees of it.
			if (Mathf.Abs (StartAngle - currentAngle) > 10)
			{
				// The step is a fraction of the remaining gap, so the pan slows down as it nears
				// each end.
				currentAngle = Mathf.LerpAngle (currentAngle, StartAngle, TurnSpeed * Time.deltaTime);
			}
			else
			{
				moveDir = 0;
			}
		}
		else
		{
			// This branch reads the model's actual yaw rather than currentAngle, so any other
			// rotation of the model changes when it turns back.
			if (Mathf.Abs (EndAngle - CameraModel.transform.rotation.eulerAngles.y) > 10)
			{
				currentAngle = Mathf.LerpAngle (currentAngle, EndAngle, TurnSpeed * Time.deltaTime);
			}
			else
			{
				moveDir = 1;
			}
		}
		
		CameraModel.transform.eulerAngles = new Vector3(CameraModel.transform.rotation.eulerAngles.x, currentAngle, 
		                                                CameraModel.transform.rotation.eulerAngles.z);
		SwivelModel.transform.eulerAngles = new Vector3(SwivelModel.transform.rotation.eulerAngles.x, currentAngle, 
		                                                SwivelModel.transform.rotation.eulerAngles.z);
	}
}
