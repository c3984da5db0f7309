/*
 * Shows one character's sprite, name, catch line and text in the detail popup; a null sonogo hides
 * its label, and any other value shows the label with that text.
 */
using UnityEngine;

public class ZukanSubWindow : MonoBehaviour {

	public UISprite charaSprite;
	public UILabel nameLabel;
	public UILabel catchLabel;
	public UILabel textLabel;
	public UILabel sonogoLabel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Reset (string spriteName, string name, string catchName, string text, string sonogo) {
		charaSprite.spriteName = spriteName;
		nameLabel.text = name;
		catchLabel.text = catchName;
		textLabel.text = text;
		if(sonogo == null){
			sonogoLabel.gameObject.SetActive(false);
		}else{
			sonogoLabel.gameObject.SetActive(true);
			sonogoLabel.text = sonogo;
		}
	}
}
