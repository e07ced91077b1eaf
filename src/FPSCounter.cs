using UnityEngine;


public  class FPSCounter : MonoBehaviour {	
	 public  float updateInterval = 0.5f;
	
	 /// <summary>
	 /// Static, so every counter instance shares one running total.
	 /// </summary>
	 public   static float accum = 0; // FPS accumulated over the interval
	 public   static int frames = 0; // Frames drawn over the interval
	 public  static float timeleft; // Left time for current interval
	
	 public void Start()
	{
		// Without GUIText the component disables itself, so Update never runs.
		if( !GetComponent<GUIText>() )
		{
			print("FramesPerSecond needs a GUIText component!");
		enabled = false;
			return;
		}
		timeleft = updateInterval;  
	}
	
	public void Update () {
	
		// Interval ended - update GUI text and start new interval
		timeleft -= Time.unscaledDeltaTime;
		// Sums per-frame rates; a 0.02 second frame adds 50, also while the game is paused.
		accum += 1/Time.unscaledDeltaTime;
		++frames;
		
		if( timeleft <= 0.0 )
		{
		GetComponent<GUIText>().text = (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
 
}
