/*
 * On the result screen, activates the Japanese result voice when the Android locale is Japanese.
 * If a new record was flagged, it activates the effect and a localized new-record object 1.25
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class calneniaResultVoice : MonoBehaviour {
	
	public GameObject kekkaVoice;//「けっか」ボイス
	public GameObject newRecordJp;//新記録達成
	public GameObject newRecordEn;
	public GameObject effect;

	string language;
	
	void Start () {
		//リザルト 言語設定
		language = Application.systemLanguage.ToString();
		
		AndroidJavaClass cls = new AndroidJavaClass("java/util/Locale");
		AndroidJavaObject locale = cls.CallStatic<AndroidJavaObject>("getDefault");
		language = locale.Call<string>("getLanguage");
		
		if(language == "ja"){
			language = "Japanese";
		}
		
		if("Japanese" == language){
			kekkaVoice.SetActive(true);
		}

		// The flag is cleared right away, so the new-record cue fires only on the first result
		// screen after it was set.
		if(PlayerPrefs.GetInt("calneniaNewRecord",0)==1){
			StartCoroutine("playNewVoice");
			PlayerPrefs.SetInt("calneniaNewRecord",0);
		}

	}
	
	// Update is called once per frame
	void Update () {
	}

	 IEnumerator playNewVoice(){
		yield return new WaitForSeconds(1.25f);
		effect.SetActive(true);
		if("Japanese" != language){
			newRecordEn.SetActive(true);	
		}else{
			newRecordJp.SetActive(true);	
		}
	}
}
