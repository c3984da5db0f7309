/*
 * Tests the scene, timing, animation, save-data and screen scripts against the host's simulated
 * clock, input and level loading. Each test adds a script, sets its fields, advances frames or
 * seconds, and checks the loaded level, object states, animation queues, save data or displayed
 * text. Timed scripts are checked just before and just after their delay to pin down when they
 * act. Save data survives Host.Reset, which lets tests model a later run of the app.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Scene, timing, animation, save-data and screen scripts.
/// </summary>
public class SceneScriptTests : EngineTest {
	[Fact]
	public void TapToSkipLoadsTheNextSceneOnARelease () {
		Add<CalneniaTapToSkip>().nextScene = "menu";
		// Ten frames without input load nothing; only the click at (320, 500) followed by a frame
		// loads the next scene.
		Host.Frames(10);
		Assert.Equal("", Application.loadedLevelName);
		Host.Click(320, 500);
		Host.Frames(1);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void NextSceneWaitsForTheDelay () {
		UINextScene next = Add<UINextScene>();
		next.delayTime = 2;
		next.sceneName = "stage2";
		next.NextScene();
		// With a delay of 2, nothing is loaded at 1.9 seconds, and stage2 is loaded by 2.1
		// seconds.
		Host.Seconds(1.9f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Seconds(0.2f);
		Assert.Equal("stage2", Application.loadedLevelName);
	}

	/// <summary>
	/// Added inactive so bgmObj is set before the spawner runs on enabling.
	/// </summary>
	calneniaBGMSpawn Spawner (GameObject music) {
		calneniaBGMSpawn spawner = Add<calneniaBGMSpawn>(false);
		spawner.bgmObj = music;
		spawner.gameObject.SetActive(true);
		return spawner;
	}

	[Fact]
	public void TheMusicIsSpawnedOnceAndKeptAcrossLevels () {
		GameObject music = Host.Prefab("_BGM");
		music.AddComponent<AudioSource>();
		Spawner(music);
		Host.Frames(1);
		GameObject first = GameObject.Find("_BGM(Clone)");
		Assert.NotNull(first);
		Application.LoadLevel("next");
		Host.Frames(1);
		// After loading a level the spawner's object is gone, but the same music clone is still
		// there.
		Assert.Null(GameObject.Find("calneniaBGMSpawn"));
		Assert.Same(first, GameObject.Find("_BGM(Clone)"));
		Spawner(music);
		Host.Frames(1);
		// Renaming the first clone makes any second clone findable under the clone name; finding
		// none shows the second spawner spawned nothing.
		first.name = "first";
		Assert.Null(GameObject.Find("_BGM(Clone)"));
	}

	[Fact]
	public void PitchSetChangesTheMusicAndNeedsNone () {
		// The first pitch script runs with no music object present and must not fail.
		Add<calneniaBGMPitchSet>().newPitch = 2;
		Host.Frames(1);
		GameObject music = Host.Prefab("_BGM");
		music.AddComponent<AudioSource>();
		GameObject clone = (GameObject)Object.Instantiate(music);
		Add<calneniaBGMPitchSet>().newPitch = 1.5f;
		Host.Frames(1);
		// The second script finds the instantiated clone and sets its pitch to 1.5.
		Assert.Equal(1.5f, clone.audio.pitch);
	}

	[Fact]
	public void AutoDestroyRemovesItsObjectAfterTheTime () {
		// With 0.75 seconds the object still exists at 0.7 seconds and is gone by 0.8 seconds.
		Add<calneniaAutoDestroy>().destroyTime = 0.75f;
		Host.Seconds(0.7f);
		Assert.NotNull(GameObject.Find("calneniaAutoDestroy"));
		Host.Seconds(0.1f);
		Assert.Null(GameObject.Find("calneniaAutoDestroy"));
	}

	[Fact]
	public void DelayActiveTurnsTheObjectOnAfterTheDelay () {
		calneniaDelayActive delay = Add<calneniaDelayActive>();
		delay.delayTime = 0.5f;
		// The target starts inactive; it is off at 0.45 seconds and on by 0.55 seconds with a
		// 0.5-second delay.
		delay.obj = Inactive("target");
		Host.Seconds(0.45f);
		Assert.False(delay.obj.activeSelf);
		Host.Seconds(0.1f);
		Assert.True(delay.obj.activeSelf);
	}

	[Fact]
	public void DelaySoundPlaysAfterTheDelay () {
		AudioSource sound = Add<AudioSource>();
		// The delay script sits on the same object as the AudioSource it starts.
		sound.gameObject.AddComponent<calneniaDelaySound>().delayTime = 0.5f;
		Host.Seconds(0.45f);
		Assert.False(sound.isPlaying);
		Host.Seconds(0.1f);
		Assert.True(sound.isPlaying);
	}

	[Fact]
	public void DelayAnimPlaysTheDefaultClipOnce () {
		Animation anim = Add<Animation>();
		anim.clip = "intro";
		anim.gameObject.AddComponent<UIDelayAnim>().delayTime = 0.5f;
		Host.Seconds(0.45f);
		Assert.Empty(anim.queue);
		Host.Seconds(0.1f);
		Assert.True(anim.IsPlaying("intro"));
		// Playing another clip after the delay is not overridden one second later, so the default
		// clip is played only once.
		anim.Play("other");
		Host.Seconds(1);
		Assert.True(anim.IsPlaying("other"));
	}

	[Fact]
	public void NextAnimPlayQueuesTheClipsInOrder () {
		// Added inactive so the clip list is in place before the script runs on enabling; the
		// queue must keep the listed order.
		Animation anim = Add<Animation>(false);
		anim.gameObject.AddComponent<NextAnimPlay>().nextAnim = new[] { "walk", "jump", "land" };
		anim.gameObject.SetActive(true);
		Host.Frames(1);
		Assert.Equal(new[] { "walk", "jump", "land" }, anim.queue);
	}

	[Fact]
	public void PlayAnimPlaysOnTheOtherObject () {
		Animation own = Add<Animation>();
		UIPlayAnim play = own.gameObject.AddComponent<UIPlayAnim>();
		play.obj = Add<Animation>().gameObject;
		play.animationName = "shake";
		play.PlayAnim();
		Assert.True(play.obj.animation.IsPlaying("shake"));
		// The clip plays on the other object while the script's own Animation stays untouched.
		Assert.Empty(own.queue);
	}

	UISubWindowOpen Window () {
		UISubWindowOpen window = Add<UISubWindowOpen>();
		window.flagName = "menuOpen";
		window.openAnimName = "open";
		window.closeAnimName = "close";
		window.animObj = window.gameObject.AddComponent<Animation>().gameObject;
		return window;
	}

	[Fact]
	public void SubWindowTogglesAndTheFlagLastsAcrossRuns () {
		UISubWindowOpen window = Window();
		window.WindowOpen();
		Assert.True(window.animObj.animation.IsPlaying("open"));
		Assert.Equal(1, PlayerPrefs.GetInt("menuOpen"));
		// Resetting the host keeps save data, so the new window reads the flag as 1 and its
		// WindowOpen closes instead of opening, setting the flag back to 0.
		Host.Reset();
		window = Window();
		window.WindowOpen();
		Assert.True(window.animObj.animation.IsPlaying("close"));
		Assert.Equal(0, PlayerPrefs.GetInt("menuOpen"));
		PlayerPrefs.SetInt("menuOpen", 1);
		// WindowClose plays the close clip and clears the flag when the flag is 1.
		window.WindowClose();
		Assert.True(window.animObj.animation.IsPlaying("close"));
		Assert.Equal(0, PlayerPrefs.GetInt("menuOpen"));
	}

	[Fact]
	public void LabelPrefsShowsTheSavedNumber () {
		UILabel label = Add<UILabel>();
		UILabelPrefs prefs = label.gameObject.AddComponent<UILabelPrefs>();
		prefs.saveData = "bestScore";
		Host.Frames(1);
		// A missing key is shown as 0; Reset reads the saved number again and shows 77.
		Assert.Equal("0", label.text);
		PlayerPrefs.SetInt("bestScore", 77);
		prefs.Reset();
		Assert.Equal("77", label.text);
	}

	[Fact]
	public void FlagOnAndResetSaveDataWriteAtStart () {
		PlayerPrefs.SetInt("stage", 9);
		PlayerPrefs.SetInt("life", 1);
		CalneniaFlagOn flag = Add<CalneniaFlagOn>();
		flag.flagName = "stage";
		flag.flagInput = 3;
		ResetSaveData reset = Add<ResetSaveData>();
		reset.saveName = "life";
		reset.startNum = 5;
		Host.Frames(1);
		// Both scripts overwrite the existing values on their first frame: 9 becomes 3 and 1
		// becomes 5.
		Assert.Equal(3, PlayerPrefs.GetInt("stage"));
		Assert.Equal(5, PlayerPrefs.GetInt("life"));
	}

	[Fact]
	public void FlagDebugButtonsOpenAndCloseEveryFlag () {
		Host.SetScreen(600, 900);
		CalneniaFlagDebug debug = Add<CalneniaFlagDebug>();
		debug.saveData = new[] { "charaGet00", "charaGet01" };
		Host.Click(50, 850);
		Host.Frames(1);
		// With debugMode off the click writes nothing, so reading with a default of -1 still
		// returns -1.
		Assert.Equal(-1, PlayerPrefs.GetInt("charaGet00", -1));
		debug.debugMode = true;
		Host.Click(50, 850);
		Host.Frames(1);
		// In debug mode the click at (50, 850) sets every listed flag to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("charaGet01"));
		// A click at (250, 750) is expected to leave the flags at 1, while (50, 750) sets every
		// flag to 0.
		Host.Click(250, 750);
		Host.Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("charaGet01"));
		Host.Click(50, 750);
		Host.Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("charaGet00"));
		Assert.Equal(0, PlayerPrefs.GetInt("charaGet01"));
	}

	[Fact]
	public void SetFPSSetsTheFrameRate () {
		Add<SetFPS>().fps = 30;
		Host.Frames(1);
		Assert.Equal(30, Application.targetFrameRate);
		Host.Frames(30);
		// After 30 more frames each frame lasts 1/30 second, and real time lands between 1 and
		// 1.02 seconds.
		Assert.Equal(1f / 30, Time.deltaTime);
		Assert.InRange(Time.realtimeSinceStartup, 1, 1.02f);
	}

	[Fact]
	public void ShowFPSShowsTheMeasuredRate () {
		GUIText text = Add<GUIText>();
		text.gameObject.AddComponent<ShowFPS>();
		Host.Seconds(2);
		// The measured rate is about 60 by default and about 30 once SetFPS sets 30.
		Assert.InRange(float.Parse(text.text), 58, 62);
		Add<SetFPS>().fps = 30;
		Host.Seconds(2);
		Assert.InRange(float.Parse(text.text), 29, 31);
	}

	[Fact]
	public void CheckScreenSizeShowsTheScreen () {
		Host.SetScreen(1024, 768);
		calneniaCheckScreenSize check = Add<calneniaCheckScreenSize>();
		check.widthText = Add<GUIText>();
		check.heightText = Add<GUIText>();
		Host.Frames(1);
		// Each text shows the screen size set above, 1024 by 768.
		Assert.Equal("1024", check.widthText.text);
		Assert.Equal("768", check.heightText.text);
	}
}
