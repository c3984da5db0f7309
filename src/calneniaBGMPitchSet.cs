using UnityEngine;

/// <summary>
/// Finds the music object by the clone name given by calneniaBGMSpawn. If there is no music yet, it
/// does nothing.
/// </summary>
public class calneniaBGMPitchSet : MonoBehaviour {

	public float newPitch;

	// Use this for initialization
	void Start () {
		GameObject bgmObj = GameObject.Find("_BGM(Clone)");
		if(bgmObj != null){
			AudioSource source = bgmObj.GetComponent<AudioSource>();
			source.pitch = newPitch;
		}
	}
}
