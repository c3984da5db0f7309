/*
 * On each enable, shows either the Japanese or the English object by hiding the other, based on
 * the Android default locale.
 */
using UnityEngine;

public class UISpriteLocalize : MonoBehaviour {

	public GameObject objJPN;
	public GameObject objENG;

	string language;

	// Use this for initialization
	void OnEnable () {
		language = Application.systemLanguage.ToString();
		
		AndroidJavaClass cls = new AndroidJavaClass("java/util/Locale");
		AndroidJavaObject locale = cls.CallStatic<AndroidJavaObject>("getDefault");
		// This overrides the system language read above, and only "ja" counts as Japanese.
		language = locale.Call<string>("getLanguage");
		locale.Dispose();
		cls.Dispose();
		
		if (language == "ja") {
			language = "Japanese";
		}
		
		if ("Japanese" != language) {
			objJPN.SetActive(false);
		}else{
			objENG.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
