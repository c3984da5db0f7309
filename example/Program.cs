// Runs the collection screen through the stand-in engine and prints what it shows. Save data comes
// from PlayerPrefs.txt in the working folder, the language from LANG (ja_JP.UTF-8 gives Japanese).
using System;
using UnityEngine;

// Two frames give each script its Start and let coroutines that wait one frame resume before the
// rows are read.
CollectionScene scene = CollectionScene.Build();
Host.Frames(2);

int unlocked = -1, locked = -1;
for(int i = 0; i < 24; i++){
	ZukanListSet row = CollectionScene.Row(i);
	// A row counts as locked when its name reads ????, the text the tests expect for a hero not
	// yet collected.
	bool isLocked = row.numName.text == "????";
	if(isLocked && locked < 0){
		locked = i;
	}
	if(!isLocked && unlocked < 0){
		unlocked = i;
	}
	Console.WriteLine(row.numLabel.text + " " + row.numName.text + (row.numName.color.Equals(Color.yellow) ? " (yellow)" : "") + "  sprite " + row.spriteObj.spriteName + (row.spriteObj.color.a < 1 ? " (silhouette)" : ""));
}
Console.WriteLine("completion: " + scene.manager.completeLabel.text);
Console.WriteLine("ending button: " + (scene.manager.endingButton.activeSelf ? "shown" : "hidden"));

ZukanSubWindow popup = scene.popup;
if(unlocked < 0){
	Console.WriteLine("no row is unlocked");
}else{
	// SendMessage calls OnClick on every component of the row, as a tap would. Rows are named from
	// 00, so the printed number is index plus one.
	CollectionScene.Row(unlocked).gameObject.SendMessage("OnClick");
	Console.WriteLine("tap on row " + (unlocked + 1).ToString("00") + ": popup " + popup.charaSprite.spriteName + ", playing " + popup.animation.queue[0]);
	Console.WriteLine("  name: " + popup.nameLabel.text);
	Console.WriteLine("  tagline: " + popup.catchLabel.text);
	Console.WriteLine("  story: " + popup.textLabel.text);
	Console.WriteLine("  epilogue: " + (popup.sonogoLabel.gameObject.activeSelf ? popup.sonogoLabel.text : "(hidden)"));
}
if(locked >= 0){
	// This snapshot lets a tap on a locked row show whether it changed the popup.
	string before = popup.charaSprite.spriteName + popup.nameLabel.text;
	CollectionScene.Row(locked).gameObject.SendMessage("OnClick");
	Console.WriteLine("tap on locked row " + (locked + 1).ToString("00") + ": popup " + (before == popup.charaSprite.spriteName + popup.nameLabel.text ? "unchanged" : "changed"));
}

scene.manager.ZukanClose();
Host.Seconds(1);
// LoadLevel only takes effect at the end of a frame, so after the one-second wipe a non-empty
// level name means the close led to a level rather than home.
if(Application.loadedLevelName != ""){
	Console.WriteLine("close: loaded level " + Application.loadedLevelName);
}else{
	Console.WriteLine("close: home UI at " + scene.home.transform.localPosition);
}
