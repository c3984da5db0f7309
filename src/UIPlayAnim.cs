using UnityEngine;

public class UIPlayAnim : MonoBehaviour {

	public GameObject obj;
	public string animationName;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Plays animationName on obj, not on this object.
	/// </summary>
	public void PlayAnim(){
		obj.animation.Play(animationName);
	}
}
