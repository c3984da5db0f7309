/*
 * Saves a screenshot on click into an album picked by system language, naming each shot from a
 * counter kept in PlayerPrefs.
 */
using UnityEngine;

public class CalneniaCameraButton : MonoBehaviour {
	string album_name;
	string jpTitle = "死にすぎ勇者";
	string enTitle = "TooDeadHero";
	
	// Use this for initialization
	void Start () {
		if("Japanese" != Application.systemLanguage.ToString()){
			album_name = enTitle;
		}else{
			album_name = jpTitle;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick() {
		int num = PlayerPrefs.GetInt("screenshot_name",0);
		StartCoroutine(ScreenshotManager.Save(num.ToString(),album_name, false));
		// The counter goes up after each save starts, so names run 0, 1, 2 and carry across
		// sessions.
		PlayerPrefs.SetInt("screenshot_name",num+1);
	}
}
