/*
 * Shows and advances the shared static hour during the nights, which are scenes 2–8. Each scene
 * uses its own accumulator and a longer interval: 25 s for the first night, then 5 s more per
 * night up to 55 s. Each interval adds timeValue to the hour. In scenes 3–8, an hour of 6 wraps
 * back to 0. Other scripts read this hour and reset it when loading a scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class TimeManager : MonoBehaviour
{
	public static TimeManager manager;
	
	public static int time;
	public int timeValue;
	
	/// <summary>
	/// Each night keeps its own counter, starting at 0, so a night's first hour takes its full
	/// interval.
	/// </summary>
	public float timer;
	public float timer2;
	public float timer3;
	public float timer4;
	public float timer5;
	public float timer6;
	public float timer7;
	
	public static Text text;
	
	void Awake ()
	{
		// Resets the shared hour whenever an instance wakes.
		time = 0;
	}
	
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The label is fetched from this object on every frame and stored in a static field, which
		// every instance shares.
		text = GetComponent<Text> ();
		
		if(Application.loadedLevel == 2)
		{
			text.text = time + "am 1st Night";
			timer+= Time.deltaTime;
			if (timer >= 25f)
			{
				timer = 0;
				time += timeValue;
			}
		}
		
		if(Application.loadedLevel == 3)
		{
			text.text = time + "am 2nd Night";
			timer2+= Time.deltaTime;
			
			// The wrap check runs before this frame's increment. With timeValue 1 and 30 s steps,
			// the hour reaches 6 after 180 s and shows 0 on the next frame. Hour 0 also makes
			// PoScriptPC restore energy.
			if (time == 6)
			{
				time = 0;
			}
			
			if (timer2 >= 30f)
			{
				timer2 = 0;
				time += timeValue;
			}
		}
		
		if(Application.loadedLevel == 4)
		{
			text.text = time + "am 3rd Night";
			timer3+= Time.deltaTime;
			
			if (time == 6)
			{
				time = 0;
			}
			
			if (timer3 >= 35f)
			{
				timer3 = 0;
				time += timeValue;
			}
		}
		
		if(Application.loadedLevel == 5)
		{
			text.text = time + "am 4th Night";
			timer4+= Time.deltaTime;
			
			if (time == 6)
			{
				time = 0;
			}
			
			if (timer4 >= 40f)
			{
				timer4 = 0;
				time += timeValue;
			}
		}
		
		if(Application.loadedLevel == 6)
		{
			text.text = time + "am 5th Night";
			timer5+= Time.deltaTime;
			
			if (time == 6)
			{
				time = 0;
			}
			
			if (timer5 >= 45f)
			{
				timer5 = 0;
				time += timeValue;
			}
		}
		
		if(Application.loadedLevel == 7)
		{
			text.text = time + "am 6th Night";
			timer6+= Time.deltaTime;
			
			if (time == 6)
			{
				time = 0;
			}
			
			if (timer6 >= 50f)
			{
				timer6 = 0;
				time += timeValue;
			}
		}
		
		if(Application.loadedLevel == 8)
		{
			text.text = time + "am Final Night";
			timer7+= Time.deltaTime;
			
			if (time == 6)
			{
				time = 0;
			}
			
			if (timer7 >= 55f)
			{
				timer7 = 0;
				time += timeValue;
			}
		}
	}
}
