/*
 * Turns on the Japanese or the English audio object based on the Android default locale language;
 * code "ja" is mapped to "Japanese", and anything else selects English.
 */
using UnityEngine;

public class calneniaAudioLocalize : MonoBehaviour {

	public GameObject audioJPN;
	public GameObject audioENG;
	string language;

	// Use this for initialization
	void Start () {
		language = Application.systemLanguage.ToString();
		AndroidJavaObject deviceLocale =  new AndroidJavaClass("java/util/Locale").CallStatic<AndroidJavaObject>("getDefault");
		language = deviceLocale.Call<string>("getLanguage");
		if(language == "ja"){
			language = "Japanese";
		}
		if("Japanese" != language){
			audioENG.SetActive(true);
		}else{
			audioJPN.SetActive(true);
		}
	}
}
