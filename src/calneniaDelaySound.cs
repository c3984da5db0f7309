/*
 * Plays this object's audio once, on the first frame after delayTime has counted below zero.
 */
using UnityEngine;

public class calneniaDelaySound : MonoBehaviour
{

	public float delayTime;

	bool flag=true;

	void Start ()
	{
	}

	void Update ()
	{
		if (flag) {
			if (delayTime < 0) {
				gameObject.audio.Play();
				flag = false;
			} else {
				delayTime -= Time.deltaTime;
			}
		}
	}
}
