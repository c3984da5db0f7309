/*
 * Checks the collection screen against save data written before it opens: row names, sprites,
 * colours and layout, the completion percentage and ending button, the popup a tap fills, and the
 * wipe that closes the screen. Each test goes through Open, then runs frames or seconds on Host to
 * let the scripts act.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The collection screen, joined as the example joins it.
/// </summary>
public class CollectionTests : EngineTest {
	/// <summary>
	/// Writes saved[i] as charaGet00, charaGet01 and so on before Build, so the values are in place
	/// when the scripts start. Heroes past the array's end get no key.
	/// </summary>
	CollectionScene Open (params int[] saved) {
		for(int i = 0; i < saved.Length; i++){
			PlayerPrefs.SetInt("charaGet" + i.ToString("00"), saved[i]);
		}
		CollectionScene scene = CollectionScene.Build();
		Host.Frames(1);
		return scene;
	}

	[Fact]
	public void BuildsTheRowsAndTheCompletion () {
		// Two of 24 heroes are collected: 2/24 is 8.3%, shown as 8%. UIGrid places rows 200 apart
		// in ordinal name order, so row 23 sits at -4600.
		CollectionScene scene = Open(1, 0, 0, 50);
		Assert.Equal("01", CollectionScene.Row(0).numLabel.text);
		Assert.Equal("Brett", CollectionScene.Row(0).numName.text);
		Assert.Equal("Ronnie", CollectionScene.Row(3).numName.text);
		Assert.Equal("l03", CollectionScene.Row(3).spriteObj.spriteName);
		Assert.Equal("????", CollectionScene.Row(23).numName.text);
		Assert.Equal(-200 * 23, CollectionScene.Row(23).transform.localPosition.y);
		Assert.Equal("8%", scene.manager.completeLabel.text);
		Assert.False(scene.manager.endingButton.activeSelf);
	}

	[Fact]
	public void ATapOnARowOpensThePopup () {
		CollectionScene scene = Open(3);
		CollectionScene.Row(0).gameObject.SendMessage("OnClick");
		Assert.Equal("l00", scene.popup.charaSprite.spriteName);
		Assert.Equal("Brett", scene.popup.nameLabel.text);
		Assert.Equal("Eldest son of the inn", scene.popup.catchLabel.text);
		Assert.StartsWith("In order to go on a journey", scene.popup.textLabel.text);
		Assert.False(scene.popup.sonogoLabel.gameObject.activeSelf);
		Assert.True(scene.popup.animation.IsPlaying("popupOpen"));
	}

	[Fact]
	public void CloseGoesHomeAfterTheWipe () {
		CollectionScene scene = Open(1);
		scene.manager.ZukanClose();
		Assert.True(scene.manager.wipeAnim.IsPlaying("wipeIn"));
		// Seconds runs 1/60 s frames until the clock reaches its end. After 0.3 s the home UI has
		// not moved; by 0.4 s it is at x -2000.
		Host.Seconds(0.3f);
		Assert.Equal(0, scene.home.transform.localPosition.x);
		Host.Seconds(0.1f);
		Assert.Equal(-2000, scene.home.transform.localPosition.x);
		Assert.True(scene.manager.wipeAnim.IsPlaying("wipeOut"));
		Assert.Null(GameObject.Find("zukan"));
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void ALockedRowShowsASilhouetteAndOpensNothing () {
		CollectionScene scene = Open(0, 1);
		ZukanListSet row = CollectionScene.Row(0);
		Assert.Equal("????", row.numName.text);
		// A locked row shows black at half alpha, and its tap leaves the popup untouched, with no
		// name and no clip queued.
		Assert.Equal(new Color(0, 0, 0, 0.5f), row.spriteObj.color);
		row.gameObject.SendMessage("OnClick");
		Assert.Null(scene.popup.nameLabel.text);
		Assert.Empty(scene.popup.animation.queue);
	}

	[Fact]
	public void OnlyAFullyCollectedHeroHasAYellowNameAndItsEpilogue () {
		// A value of 49 is not enough. Only the hero saved at 50 gets a yellow name and an
		// epilogue, and the next tap hides that epilogue again.
		CollectionScene scene = Open(50, 49);
		Assert.Equal(Color.yellow, CollectionScene.Row(0).numName.color);
		Assert.NotEqual(Color.yellow, CollectionScene.Row(1).numName.color);
		CollectionScene.Row(0).gameObject.SendMessage("OnClick");
		Assert.True(scene.popup.sonogoLabel.gameObject.activeSelf);
		Assert.StartsWith("[Shortest brave Man", scene.popup.sonogoLabel.text);
		CollectionScene.Row(1).gameObject.SendMessage("OnClick");
		Assert.Equal("Annie", scene.popup.nameLabel.text);
		Assert.False(scene.popup.sonogoLabel.gameObject.activeSelf);
	}

	[Fact]
	public void TheCompletionRounds () {
		int[] saved = new int[24];
		// Here 23/24 is 95.8%, which shows as 96%, so the percentage rounds rather than truncates.
		for(int i = 1; i < 24; i++){
			saved[i] = 1;
		}
		Assert.Equal("96%", Open(saved).manager.completeLabel.text);
	}

	/// <summary>
	/// With every hero at 50, ending flag 0 hides the button and closing loads the ending level.
	/// Flag 1 shows the button and closes back home.
	/// </summary>
	[Theory]
	[InlineData(0, "ending", false)]
	[InlineData(1, "", true)]
	public void TheFirstFullCompletionClosesIntoTheEnding (int endingFlag, string level, bool buttonShown) {
		PlayerPrefs.SetInt("ending", endingFlag);
		int[] saved = new int[24];
		for(int i = 0; i < 24; i++){
			saved[i] = 50;
		}
		CollectionScene scene = Open(saved);
		Assert.Equal("100%", scene.manager.completeLabel.text);
		Assert.Equal(buttonShown, scene.manager.endingButton.activeSelf);
		scene.manager.ZukanClose();
		Host.Seconds(1);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(level == "" ? -2000 : 0, scene.home.transform.localPosition.x);
	}

	[Fact]
	public void AJapaneseSystemShowsTheJapaneseTexts () {
		Language("ja-JP");
		CollectionScene scene = Open(1);
		Assert.Equal("ブレット", CollectionScene.Row(0).numName.text);
		CollectionScene.Row(0).gameObject.SendMessage("OnClick");
		Assert.Equal("宿屋の長男", scene.popup.catchLabel.text);
	}
}
