/*
 * Keeps one instance alive across scene loads, and destroys any later copy in Awake. Each frame it
 * maps the loaded scene index to a level number (scenes 2–8 give 1–7). In scene 0 it deactivates
 * any object tagged "GameControl".
 */
using UnityEngine;

public class SaveMethod : MonoBehaviour
{
	public static SaveMethod method;
	public int level;
	private GameObject control;
	
	void Awake ()
	{
		if (method == null)
		{
			DontDestroyOnLoad(gameObject);
			method = this;
		}
		
		else if (method != this)
		{
			Destroy(gameObject);
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		control = GameObject.FindGameObjectWithTag("GameControl");
		
		if(Application.loadedLevel == 0)
		{
			if (control != null)
			{
				control.SetActive (false);
			}
		}
		
		// In any scene outside 2–8, level keeps its last value.
		if (Application.loadedLevel == 2)
		{
			level = 1;
		}
		
		if (Application.loadedLevel == 3)
		{
			level = 2;
		}
		
		if (Application.loadedLevel == 4)
		{
			level = 3;
		}
		
		if (Application.loadedLevel == 5)
		{
			level = 4;
		}
		
		if (Application.loadedLevel == 6)
		{
			level = 5;
		}
		
		if (Application.loadedLevel == 7)
		{
			level = 6;
		}
		
		if (Application.loadedLevel == 8)
		{
			level = 7;
		}

	
	}
}
