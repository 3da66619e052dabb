using UnityEngine;

/// <summary>
/// Single persistent instance that sets landscape orientation once.
/// </summary>
public class ScreenRotationScript : MonoBehaviour
{
	public static ScreenRotationScript rotate;
	
	void Awake ()
	{
		
		// Later duplicates are destroyed so only one copy persists.
		if (rotate == null)
		{
			DontDestroyOnLoad(gameObject);
			rotate = this;
		}
		
		else if (rotate != this)
		{
			Destroy(gameObject);
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
