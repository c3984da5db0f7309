using UnityEngine;

public class UILabelPrefs : MonoBehaviour {
	public string saveData;
	UILabel label;

	// Use this for initialization
	void Start () {
		label = gameObject.GetComponent("UILabel") as UILabel;
		Reset();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Re-reads saveData and shows 0 when the key is unset.
	/// </summary>
	public void Reset(){
		label.text = PlayerPrefs.GetInt(saveData,0).ToString();
	}
}
