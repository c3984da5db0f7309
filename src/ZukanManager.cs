/*
 * Fills the list root with 24 list items, passing each one its index through ResetListObj, then
 * counts the unlocked characters in PlayerPrefs for the completion label. When all are unlocked
 * and the "ending" key is still 0, ZukanClose loads the ending scene; otherwise it starts the
 * wipe, shifts the home UI and destroys itself. The ending button is hidden while that key is 0.
 */
using UnityEngine;
using System.Collections;

public class ZukanManager : MonoBehaviour {

	public GameObject animObj;
	public string closeAnimName;
	public GameObject listObj;
	public GameObject listRootObj;
	public UIGrid gridObj;
	public GameObject uiHome;
	public Animation wipeAnim;
	public string wipeInAnimName;
	public string wipeOutAnimName;
	public UILabel completeLabel;
	public GameObject endingButton;

	bool isEnding = false;

	int maxLevel = 24;

	// Use this for initialization
	void Start () {
		ZukanReset();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ZukanReset(){
		for(int i=0;i<maxLevel;i++){
			GameObject obj = Instantiate(listObj) as GameObject;
			obj.SendMessage("ResetListObj",i);
			obj.transform.parent = listRootObj.transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
		}
		gridObj.enabled = true;
		//FullOpen判定
		float nowOnFlagNum = 0;
		for(int j=0;j<maxLevel;j++){
			if(0 < PlayerPrefs.GetInt("charaGet" + j.ToString("00"), 0)){
				nowOnFlagNum++;
			}
		}
		if (nowOnFlagNum >= maxLevel) {
			Debug.Log("ZukanReset:nowOnFlagNum >= maxLevel:" + nowOnFlagNum);
			completeLabel.text = "100%";
			if(PlayerPrefs.GetInt("ending", 0) == 0){
				isEnding = true;
			}
		}else{
			// nowOnFlagNum is a float, so 6 of 24 gives 6 / 24 * 100 = 25, shown as "25%".
			completeLabel.text = (nowOnFlagNum / maxLevel * 100).ToString("0") + "%";				
		}
		if(PlayerPrefs.GetInt("ending", 0) == 0){
			endingButton.SetActive(false);
		}
	}

	public void ZukanClose(){
		wipeAnim.Play(wipeInAnimName);
		if(!isEnding){
			StartCoroutine("DestroyMine");
		}else{
			Application.LoadLevel("ending");
		}
	}

	IEnumerator DestroyMine(){
		yield return new WaitForSeconds(0.333f);
		uiHome.transform.Translate(-2000,0,0);
		wipeAnim.Play(wipeOutAnimName);
		Destroy(gameObject);
	}
}
