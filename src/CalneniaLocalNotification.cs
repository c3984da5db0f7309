/*
 * Keeps a persistent object that schedules two Android local notifications when the app is paused,
 * and cancels all local notifications when it starts or resumes.
 */
using UnityEngine;

public class CalneniaLocalNotification : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
		CancelNotification();
	}

	void OnApplicationPause(bool pauseStatus) {
		if (pauseStatus) {
			Debug.Log("CalneniaLocalNotification: applicationWillResignActive or onPause");
			SetNotification();
		}else{
			Debug.Log("CalneniaLocalNotification: applicationDidBecomeActive or onResume");
			CancelNotification();
		}
	}

	void CancelNotification(){
		SA_Singleton<AndroidNotificationManager>.instance.CancelAllLocalNotifications();
	}

	public void SetNotification(){
		// Cancelling before scheduling means each pause starts from an empty set rather than
		// adding to the notifications from earlier pauses.
		CancelNotification();
		string mTitle			= "ラスボス実はいいやつ";
		int mDurationFirst 		= 300;
		int mDurationSecond 	= 86400;

		string mMessage1		= "勇者が満員ですよ〜(^o^)/";
		string mMessage2		= "大混雑です〜ヽ(>Д<)ﾉ";

		// Any non-Japanese system language gets the English text for both messages, while the
		// title stays unchanged.
		if("Japanese" != Application.systemLanguage.ToString()){
			mMessage1		= "Heroes is full house!";
			mMessage2		= "Heroes is full house!";
		}

		SA_Singleton<AndroidNotificationManager>.instance.ScheduleLocalNotification(mTitle, mMessage1, mDurationFirst);
		SA_Singleton<AndroidNotificationManager>.instance.ScheduleLocalNotification(mTitle, mMessage2, mDurationSecond);
	}
}
