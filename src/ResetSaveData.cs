using UnityEngine;

/// <summary>
/// Sets saveName to startNum every time the scene starts.
/// </summary>
public class ResetSaveData : MonoBehaviour {

	public string saveName;
	public int startNum;

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt(saveName, startNum);
	}
}
