using UnityEngine;

/// <summary>
/// Only the authentication callback's failure path does anything; it logs a message.
/// </summary>
public class GameCenterStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Social.localUser.Authenticate(ProcessAuthentication);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void ProcessAuthentication(bool success)
	{    
		if (success)
		{
		}
		else
		{
			Debug.Log("Failed to authenticate");
		}
	}
}
