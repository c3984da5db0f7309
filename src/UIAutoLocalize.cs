using UnityEngine;

public class UIAutoLocalize : MonoBehaviour {

	public bool englishOn;

	// Use this for initialization
	void Start () {
		if("Japanese" != Application.systemLanguage.ToString()){
			Localization.instance.currentLanguage = "English";
		}else{
			Localization.instance.currentLanguage = "Japanese";
		}
		
		// englishOn is checked last, so it forces English whatever the system language.
		if(englishOn){
			Localization.instance.currentLanguage = "English";
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
