/*
 * When debugMode is on, draws two buttons in the bottom-left third of the screen that set every
 * key in saveData to 1 or to 0 in PlayerPrefs.
 */
using UnityEngine;

public class CalneniaFlagDebug : MonoBehaviour {

	public bool debugMode;

	public string[] saveData;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI () {
		if(debugMode){
			float sWidth = Screen.width;
			float sHeight = Screen.height;
			if(GUI.Button(new Rect(0, (sHeight - 100), sWidth/3, 100), "FULL OPEN")){
				foreach(string st in saveData){
					PlayerPrefs.SetInt(st, 1);
				}
			}
			if(GUI.Button(new Rect(0, (sHeight - 200), sWidth/3, 100), "FULL CLOSE")){
				foreach(string st in saveData){
					PlayerPrefs.SetInt(st, 0);
				}
			}
		}
	}
}
