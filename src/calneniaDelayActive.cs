/*
 * Counts delayTime down each frame and activates obj once it drops below zero, only once.
 */
using UnityEngine;

public class calneniaDelayActive : MonoBehaviour {

	public float delayTime;
	public GameObject obj;

	bool flag=true;
	
	void Update () {
		if(flag){
		delayTime -= Time.deltaTime;
		if(delayTime<0){
			obj.SetActive(true);
			flag = false;
		}
	 }
	}
}
