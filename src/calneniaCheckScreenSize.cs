/*
 * Shows the screen width and height in two GUIText labels at Start.
 */
using UnityEngine;

public class calneniaCheckScreenSize : MonoBehaviour {

	public GUIText widthText;
	public GUIText heightText;

	// Use this for initialization
	void Start () {
		widthText.text = Screen.width.ToString();
		heightText.text = Screen.height.ToString();
	}
}
