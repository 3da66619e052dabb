using UnityEngine;

/// <summary>
/// Pause button with a menu window offering resume or return to scene 0.
/// </summary>
public class SaveScript : MonoBehaviour
{
	public Texture own;
	public GUIStyle oprah;
	public GUIStyle drPhil;
	
	private bool paused = false;
	
	private Rect windowRect = new Rect(Screen.width / 2, -Screen.height / 2, 125, 100);
	
	// Use this for initialization
	void Awake ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{	
	}
	
	void OnGUI ()
	{
		// Button position and size are fractions of the screen so they scale with resolution.
		if(GUI.Button (new Rect (Screen.width * 0.839694656f, Screen.height * 0.079365075f, Screen.width * 0.122137405f, Screen.height * 0.063492063f
		                         ), own))
		{
			if(paused)
			{
				paused = false;
			}
			
			else
			{
				paused = true;
			}
		}
		
		if(paused)
		{
			// A timeScale of 0 stops deltaTime-driven timers and movement while paused.
			Time.timeScale = 0;
		}
		
		else
		{
			Time.timeScale = 1;
		}
		
		if (paused)
		{
			windowRect = GUILayout.Window(0, windowRect, DoMyWindow, string.Empty);
		}
		
		
		
		// Recentres the window every GUI pass, overriding any drag.
		windowRect.x = (Screen.width - windowRect.width) / 2;
        windowRect.y = (Screen.height - windowRect.height) / 2;
		
	}
	
	void DoMyWindow(int windowID)
    {
		
	
		if (GUILayout.Button(string.Empty, oprah))
		{
			paused = false;
			
		}
		
		if (GUILayout.Button(string.Empty, drPhil))
		{
			Application.LoadLevel (0);
			// Game time runs again on the main menu; this window is not there to set it back.
			Time.timeScale = 1;
			// Clears the clock so a fresh game starts at 0am.
			TimeManager.time = 0;
		}
		
	}
}
