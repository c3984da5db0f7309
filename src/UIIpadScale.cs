using UnityEngine;

public class UIIpadScale : MonoBehaviour {

	public bool debugFlag;

	public float setScale = 1.0f;

	// Use this for initialization
	void Start () {
	
		// debugFlag applies setScale on any device, not only on iPads.
		if(iPhoneSettings.model.Contains( "iPad" ) || debugFlag){
			gameObject.transform.localScale = new Vector3(setScale,setScale,setScale);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
