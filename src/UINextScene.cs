/*
 * Loads the named scene delayTime seconds after NextScene starts the coroutine.
 */
using UnityEngine;
using System.Collections;

public class UINextScene : MonoBehaviour {
	public float delayTime;
	public string sceneName;

	public void NextScene(){
		StartCoroutine("goNextScene");

	}
	
	IEnumerator goNextScene(){
		Debug.Log("Goto1");
		yield return new WaitForSeconds(delayTime);
		Debug.Log("Goto2");
		Application.LoadLevel(sceneName);
	}
}
