/*
 * Tests how the device-facing scripts react to the system language, device model and app pause,
 * using the shared test base that resets the scene, save data and console before each test. Each
 * test builds a script on its own object, sets its fields, advances the host clock, and checks
 * object states, save data or the captured console text. Scripts whose fields must be in place
 * before they enable are added inactive and activated afterwards.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Language, device and service scripts.
/// </summary>
public class DeviceScriptTests : EngineTest {
	[Fact]
	public void AutoLocalizeFollowsTheSystemUnlessEnglishIsForced () {
		// With a Japanese system and no override, the first script switches the language to
		// Japanese.
		Language("ja-JP");
		Add<UIAutoLocalize>();
		Host.Frames(1);
		Assert.Equal("Japanese", Localization.instance.currentLanguage);
		// Setting englishOn forces English even though the system is still Japanese.
		Add<UIAutoLocalize>().englishOn = true;
		Host.Frames(1);
		Assert.Equal("English", Localization.instance.currentLanguage);
		// A French system also ends in English.
		Language("fr-FR");
		Add<UIAutoLocalize>();
		Host.Frames(1);
		Assert.Equal("English", Localization.instance.currentLanguage);
	}

	[Theory]
	[InlineData("ja-JP", true)]
	[InlineData("en-US", false)]
	public void SpriteAndAudioLocalizeChooseTheLanguage (string culture, bool japanese) {
		Language(culture);
		// Added inactive so both target objects are assigned before the script runs on enabling;
		// the audio script below is instead filled in after it is added active, so its choice is
		// only checked after a frame.
		UISpriteLocalize sprite = Add<UISpriteLocalize>(false);
		sprite.objJPN = new GameObject("jp");
		sprite.objENG = new GameObject("en");
		sprite.gameObject.SetActive(true);
		Assert.Equal(japanese, sprite.objJPN.activeSelf);
		Assert.Equal(!japanese, sprite.objENG.activeSelf);
		calneniaAudioLocalize audio = Add<calneniaAudioLocalize>();
		audio.audioJPN = Inactive("voiceJp");
		audio.audioENG = Inactive("voiceEn");
		Host.Frames(1);
		Assert.Equal(japanese, audio.audioJPN.activeSelf);
		Assert.Equal(!japanese, audio.audioENG.activeSelf);
	}

	/// <summary>
	/// Builds the result script with every target off and activates it only after the fields are
	/// set, then runs one frame so its start-up has happened before the test checks anything.
	/// </summary>
	calneniaResultVoice Result () {
		calneniaResultVoice voice = Add<calneniaResultVoice>(false);
		voice.kekkaVoice = Inactive("kekka");
		voice.newRecordJp = Inactive("recordJp");
		voice.newRecordEn = Inactive("recordEn");
		voice.effect = Inactive("effect");
		voice.gameObject.SetActive(true);
		Host.Frames(1);
		return voice;
	}

	[Fact]
	public void ResultVoicePlaysTheNewRecordOnce () {
		Language("ja-JP");
		// The new-record flag is read once: the result script clears it to 0 on start.
		PlayerPrefs.SetInt("calneniaNewRecord", 1);
		calneniaResultVoice voice = Result();
		Assert.True(voice.kekkaVoice.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("calneniaNewRecord"));
		// The effect is expected to appear between 1.2 and 1.3 seconds after the result screen
		// starts.
		Host.Seconds(1.2f);
		Assert.False(voice.effect.activeSelf);
		Host.Seconds(0.1f);
		Assert.True(voice.effect.activeSelf);
		Assert.True(voice.newRecordJp.activeSelf);
		// The flag is now 0, so a second result screen shows no effect even after 2 seconds.
		voice = Result();
		Host.Seconds(2);
		Assert.False(voice.effect.activeSelf);
	}

	[Fact]
	public void ResultVoiceInEnglishHasNoVoiceAndTheEnglishRecord () {
		// The culture stays the base class's English, so the voice stays off and only the English
		// record object turns on.
		PlayerPrefs.SetInt("calneniaNewRecord", 1);
		calneniaResultVoice voice = Result();
		Host.Seconds(1.3f);
		Assert.False(voice.kekkaVoice.activeSelf);
		Assert.True(voice.newRecordEn.activeSelf);
		Assert.False(voice.newRecordJp.activeSelf);
	}

	/// <summary>
	/// Saves 4321 under the key named by scoreSave so that plusScore has a score to put into the
	/// message.
	/// </summary>
	UIButtonTweet Tweet (string culture) {
		Language(culture);
		PlayerPrefs.SetInt("best", 4321);
		UIButtonTweet tweet = Add<UIButtonTweet>();
		tweet.scoreSave = "best";
		tweet.plusScore = true;
		Host.Frames(1);
		tweet.Tweet();
		return tweet;
	}

	[Fact]
	public void TweetPostsTheScore () {
		UIButtonTweet tweet = Tweet("ja-JP");
		Assert.Contains("SocialConector: Twitter: 脱出ゲーム ヘルプミー！で4321点獲得！ https://", output.ToString());
		// Without plusScore the score part is dropped from the Japanese message.
		tweet.plusScore = false;
		tweet.Tweet();
		Assert.Contains("SocialConector: Twitter: 脱出ゲーム ヘルプミー！ https://", output.ToString());
	}

	[Fact]
	public void TweetInEnglishAndFacebookOpensThePage () {
		UIButtonTweet tweet = Tweet("en-US");
		Assert.Contains("SocialConector: Twitter: I get 4321 in Room Escape Help Me! https://", output.ToString());
		// Clearing the captured output limits the check below to the Facebook call alone.
		output.GetStringBuilder().Clear();
		tweet.isFacebook = true;
		tweet.Tweet();
		Assert.Contains("OpenURL: https://www.facebook.com/", output.ToString());
		Assert.DoesNotContain("SocialConector", output.ToString());
	}

	[Fact]
	public void ReviewOpensTheAndroidPage () {
		UIButtonReview review = Add<UIButtonReview>();
		review.urlAndroid = "market://details?id=game";
		review.urlJapan = "https://example.jp/";
		review.Review();
		// Only the Android address is opened; urlJapan has no effect here, and the output is
		// exactly one line.
		Assert.Equal("OpenURL: market://details?id=game", output.ToString().Trim());
	}

	[Fact]
	public void CameraButtonSavesNumberedScreenshotsIntoTheAlbum () {
		string home = Environment.GetEnvironmentVariable("HOME");
		string pictures = Path.Combine(Path.GetTempPath(), "camera-test");
		// HOME is pointed at a temporary folder so the album is created under it; the finally
		// block restores HOME and deletes the folder.
		Environment.SetEnvironmentVariable("HOME", pictures);
		try {
			Language("ja-JP");
			CalneniaCameraButton camera = Add<CalneniaCameraButton>();
			Host.Frames(1);
			camera.gameObject.SendMessage("OnClick");
			// Two clicks before the same frame give only 1.png: the English shot afterwards is
			// named 2.png and leaves the counter at 3.
			camera.gameObject.SendMessage("OnClick");
			Host.Frames(1);
			Assert.True(File.Exists(Path.Combine(pictures, "Pictures", "死にすぎ勇者", "1.png")));
			// Resetting the host keeps save data, so the screenshot counter carries over into the
			// English run.
			Host.Reset();
			Language("en-US");
			camera = Add<CalneniaCameraButton>();
			Host.Frames(1);
			camera.gameObject.SendMessage("OnClick");
			Host.Frames(1);
			byte[] png = File.ReadAllBytes(Path.Combine(pictures, "Pictures", "TooDeadHero", "2.png"));
			Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[0..4]);
			Assert.Equal(3, PlayerPrefs.GetInt("screenshot_name"));
		} finally {
			Environment.SetEnvironmentVariable("HOME", home);
			Directory.Delete(pictures, true);
		}
	}

	[Fact]
	public void LocalNotificationSchedulesOnPauseAndCancelsOnResume () {
		Add<CalneniaLocalNotification>();
		AndroidNotificationManager notifications = SA_Singleton<AndroidNotificationManager>.instance;
		notifications.ScheduleLocalNotification("old", "old", 5);
		Host.Frames(1);
		// A notification scheduled before the script starts is cancelled on its first frame.
		Assert.Empty(notifications.pending);
		Application.LoadLevel("next");
		Host.Frames(1);
		Host.Pause(true);
		// Pausing twice still leaves two notifications, so each pause replaces the earlier
		// schedule instead of adding to it.
		Host.Pause(true);
		Assert.Equal(2, notifications.pending.Count);
		Assert.Equal("Heroes is full house!", notifications.pending[0].message);
		// The two notifications are due 300 seconds and 86400 seconds after the moment of pausing.
		Assert.Equal(300, notifications.pending[0].due - Time.realtimeSinceStartup, 3);
		Assert.Equal(86400, notifications.pending[1].due - Time.realtimeSinceStartup, 0);
		Host.Pause(false);
		Assert.Empty(notifications.pending);
		Language("ja-JP");
		Host.Pause(true);
		// Resuming cancels everything; with a Japanese system the second notification's message is
		// the Japanese text.
		Assert.Equal("大混雑です〜ヽ(>Д<)ﾉ", notifications.pending[1].message);
	}

	[Theory]
	[InlineData("iPad4,1", false, 0.8f)]
	[InlineData("iPhone7,2", false, 1)]
	[InlineData("iPhone7,2", true, 0.8f)]
	public void IpadScaleScalesOnAnIpadOrWithTheDebugFlag (string model, bool debugFlag, float scale) {
		Host.SetModel(model);
		UIIpadScale ipad = Add<UIIpadScale>();
		ipad.setScale = 0.8f;
		ipad.debugFlag = debugFlag;
		Host.Frames(1);
		Assert.Equal(scale, ipad.transform.localScale.x);
	}

	[Fact]
	public void GameCenterStartSignsInAndLogsTheFailure () {
		Add<GameCenterStart>();
		Host.Frames(1);
		// Sign-in fails here, and the failure message is the only line written to the console.
		Assert.Equal("Failed to authenticate", output.ToString().Trim());
	}
}
