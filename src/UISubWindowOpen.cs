/*
 * Toggles a sub-window by playing its open or close animation, keeping the open state as a 0/1
 * PlayerPrefs flag that persists.
 */
using UnityEngine;

public class UISubWindowOpen : MonoBehaviour {

	public string flagName;
	public string openAnimName;
	public string closeAnimName;
	public GameObject animObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void WindowOpen(){
		// A missing flag reads 0, so the first call opens the window.
		if(PlayerPrefs.GetInt(flagName,0)==0){
			animObj.animation.Play(openAnimName);
			PlayerPrefs.SetInt(flagName,1);
		}else{
			animObj.animation.Play(closeAnimName);
			PlayerPrefs.SetInt(flagName,0);
		}
	}
	
	public void WindowClose(){
		animObj.animation.Play(closeAnimName);
		PlayerPrefs.SetInt(flagName,0);
	}
}
