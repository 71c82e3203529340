/*
 * Blinks this sprite by switching between white and fully transparent once every CheckDifference
 * seconds, starting hidden. It uses real time since startup, so the blink ignores Time.timeScale.
 */
using UnityEngine;

public class LightsScript : MonoBehaviour {
	private float    CurrentTime;
	private float    LastTime;
	private float    Difference;
	private float    CheckDifference;
	private bool     ONOFF;
	// Use this for initialization
	void  Start () {
		CurrentTime = Time.realtimeSinceStartup;
		LastTime = Time.realtimeSinceStartup;
		Difference = 0;

		CheckDifference = 1;

		ONOFF = false;


		GetComponent<SpriteRenderer>().color = Color.clear;
	
	}
	
	// Update is called once per frame
	void  Update () {
		CurrentTime = Time.realtimeSinceStartup;
		
		Difference = CurrentTime-LastTime;
		


		// With CheckDifference at 1, the sprite turns on after about 1 s, off at 2 s, and so on.
		if(Difference >= CheckDifference)
		{
			LastTime = CurrentTime;
			Difference = 0;

			if(ONOFF == false)
			{
				ONOFF = true;
			}
			else
			{
				ONOFF = false;
			}


			if(CheckDifference > 5)
			{
				CheckDifference = CheckDifference - 0.4f;
			}
		}
		
			
		if(ONOFF)
		{
			GetComponent<SpriteRenderer>().color = Color.white;
		}
		
		if(!ONOFF)
		{
			GetComponent<SpriteRenderer>().color = Color.clear;
		}
		
		
		

		
	}
}
