using UnityEngine;


/// <summary>
/// Spawns the persistent music object only once; later scenes find the existing clone by name and
/// skip spawning.
/// </summary>
public class calneniaBGMSpawn : MonoBehaviour {

	public GameObject bgmObj;
	// Use this for initialization
	void Start () {
		if(null == GameObject.Find ("_BGM(Clone)")){
			GameObject bgm = Instantiate(bgmObj) as GameObject;
			DontDestroyOnLoad(bgm);	
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
