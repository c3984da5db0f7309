/*
 * Builds a share message in Japanese or English, optionally with a stored score, then either posts
 * it to Twitter or opens a Facebook page. Start must run before Tweet so that the language is set.
 */
using UnityEngine;

public class UIButtonTweet : MonoBehaviour
{
	public string scoreSave;//保存した一位のデータのKey名
	public bool plusScore;//Keyを利用したツイートか通常かのフラグ
	public bool isFacebook;//フェイスブック、Twitter分岐フラグ
	string message;
	string language;

	// Use this for initialization
	void Start ()
	{
		//リザルト 言語設定
		language = Application.systemLanguage.ToString();

		// The Android default locale overrides the system language read above. Its code "ja"
		// becomes "Japanese", and any other code counts as English.
		AndroidJavaClass cls = new AndroidJavaClass("java/util/Locale");
		AndroidJavaObject locale = cls.CallStatic<AndroidJavaObject>("getDefault");
		language = locale.Call<string>("getLanguage");

		if (language == "ja") {
			language = "Japanese";
		}
	}

	public void Tweet(){
		Debug.Log("Tweet");
		// With plusScore, the int stored under scoreSave is embedded in the message, reading 0
		// when the key is absent.
		if (plusScore) {
			if ("Japanese" != language) {
				message = "I get " + PlayerPrefs.GetInt (scoreSave).ToString () + " in Room Escape Help Me! https://play.google.com/store/apps/details?id=com.example.roomescape";
			} else {
				message = "脱出ゲーム ヘルプミー！で" + PlayerPrefs.GetInt (scoreSave).ToString () + "点獲得！ https://play.google.com/store/apps/details?id=com.example.roomescape";
			}
		} else {
			if ("Japanese" != language) {
				message = "Room Escape Help Me! https://play.google.com/store/apps/details?id=com.example.roomescape";

			} else {
				message = "脱出ゲーム ヘルプミー！ https://play.google.com/store/apps/details?id=com.example.roomescape";

			}
		}

		// The Facebook branch opens a fixed page and ignores the message just built.
		if (isFacebook) {
			Application.OpenURL ("https://www.facebook.com/pages/example/000000000000000");
		} else {
			SocialConector.PostMessage (SocialConector.ServiceType.Twitter, message);
		}

	}

}
