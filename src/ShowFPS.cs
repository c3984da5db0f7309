using UnityEngine;

/// <summary>
/// Updates the FPS readout every 0.5 s, using real time so it is not affected by timeScale.
/// </summary>
public class ShowFPS : MonoBehaviour {
	// measurement interval
	private const float INTERVAL = 0.5f;
	// old time
	private float oldTime;
	private int frame;
	private float frameRate;
	
	// Use this for initialization
	void Start () {
		oldTime = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {
		frame++;
		float time = Time.realtimeSinceStartup - oldTime;
		if (time >= INTERVAL) {
			// Example: 30 frames in 0.5 s gives 60.
			frameRate = frame / time;
			// This needs a GUIText component on the same object.
			guiText.text = frameRate.ToString();
			
			oldTime = Time.realtimeSinceStartup;
			frame = 0;
		}
	}
}
