using UnityEngine;

/// <summary>
/// Writes a single flag when the scene starts.
/// </summary>
public class CalneniaFlagOn : MonoBehaviour {

	public string flagName;
	public int flagInput;

	// Use this for initialization
	void Start () {
		// This overwrites any existing value unconditionally on every load.
		PlayerPrefs.SetInt(flagName, flagInput);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
