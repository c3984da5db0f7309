using UnityEngine;

/// <summary>
/// The fps value comes from the Inspector; Unity treats -1 as the platform default.
/// </summary>
public class SetFPS : MonoBehaviour {

	public int fps;

	// Use this for initialization
	void Start () {
		Application.targetFrameRate = fps;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
