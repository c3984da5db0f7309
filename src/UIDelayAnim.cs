using UnityEngine;

/// <summary>
/// Plays the default animation once, after delayTime seconds.
/// </summary>
public class UIDelayAnim : MonoBehaviour {
	public float delayTime;
	bool flagCount = true;
		
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(flagCount){
			if(delayTime<0){
				gameObject.animation.Play();
				flagCount = false;
			}
			delayTime -= Time.deltaTime;
		}
	}
}
