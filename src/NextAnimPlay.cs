using UnityEngine;

public class NextAnimPlay : MonoBehaviour {
	public string[] nextAnim;

	// Use this for initialization
	void Start () {
		foreach(string str in nextAnim){
			// Each clip waits for the earlier ones to finish, so they play in array order.
			animation.PlayQueued(str,QueueMode.CompleteOthers);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
