/*
 * Runs when a level is finished. It advances the "Level" preference, adds the level score to the
 * running total, unlocks the next level and any mode whose range is reached, and shows both
 * scores. Start also schedules an ad and the rate-page counter after 2 s. Update then routes taps
 * on the result buttons to the level grid, a replay or the next level.
 */
using UnityEngine;
using System.Collections;

public class LevelUp : MonoBehaviour {
	GameManager GameM;
	/// <summary>
	/// This is static, so the count survives scene loads; LoadRatePage shows the rate page on the
	/// seventh call and on every seventh call after that.
	/// </summary>
	public static int rateCount=0;
	public TextMesh scoreMesh;
	public Camera thisCamera;
	GameObject currentObj;

	void Start(){
		// The level is incremented before UnlocksLevels runs, so that method unlocks the level
		// after the one just played.
		PlayerPrefs.SetInt("Level",PlayerPrefs.GetInt("Level")+1);
		GameM=FindObjectOfType(typeof(GameManager))as GameManager;
		PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+PlayerPrefs.GetInt("Score") );
		scoreMesh.text = ": "+PlayerPrefs.GetInt("Score") +"\n: "+PlayerPrefs.GetInt("TotalScore") +"";
		UnlocksLevels();
		Invoke("CallFullAd",2);
		Invoke("LoadRatePage",2);
		Call7seasGPSPushScore("Score",PlayerPrefs.GetInt("TotalScore"));
	}
	void Call7seasGPSPushScore(string type, int val){
		if(GameObject.Find("JalvaTecAdCaller")){
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGPSPushScore(type,val);
		}
	}
	void LoadRatePage(){
		if(rateCount==6){
			Call7seasRatePage();
			// Set to -1 so that the increment below brings it back to 0.
			rateCount=-1;
		}
		rateCount++;
		Debug.Log(rateCount);
	}
	void CallFullAd(){
		Call7seasGoogleAd("F","Show");
	}
	void UnlocksLevels(){
		int levelNo=PlayerPrefs.GetInt("Level");
		Debug.Log(levelNo+"LEvel To unlock");
		// Finishing level 22 in mode 2 leaves Level at 23 and writes "false" under
		// "IsLevelLockM2L23", the key LevelSelection reads.
		PlayerPrefs.SetString("IsLevelLockM"+PlayerPrefs.GetInt("ModeNo")+"L"+levelNo,"false");
		Debug.Log(PlayerPrefs.GetString("IsLevelLockM"+PlayerPrefs.GetInt("ModeNo")+"L"+levelNo)+"Unlock Mode Is");
		// Level numbers past 20 open mode 2 and numbers past 40 open mode 3, using the keys
		// ModeCamSelector checks.
		if(PlayerPrefs.GetInt("Level")>20){
			PlayerPrefs.SetString("isMode2Lock","false");
		}
		if(PlayerPrefs.GetInt("Level")>40){
			PlayerPrefs.SetString("isMode3Lock","false");
		}	
	}
	void Update(){
		CheckForButtonClick();	
	}
	void CheckForButtonClick(){
		// The pressed button keeps its glow material until the mouse is released.
		if(Input.GetMouseButtonUp(0) && currentObj){
			currentObj.GetComponent<MaterialGlowHandler>().SetNormalMat();
			currentObj=null;
		}
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
			// Bit mask of every layer except IgnoreRaycast, passed to the raycast below.
			LayerMask layer=1 << LayerMask.NameToLayer("IgnoreRaycast");
			layer=~layer;
			if (Physics.Raycast(ray, out hit,1000,layer)){
				Debug.Log(hit.transform.name);
				if(hit.transform.name=="levelUp"){
					currentObj=hit.transform.gameObject;
					hit.transform.gameObject.GetComponent<MaterialGlowHandler>().SetGlowMat();
					AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
					Application.LoadLevel("LevelSelection");
				}
				if(hit.transform.name=="retryUp"){
					currentObj=hit.transform.gameObject;
					hit.transform.gameObject.GetComponent<MaterialGlowHandler>().SetGlowMat();
					AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
					// Resets the time scale so the reloaded scene runs at normal speed.
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel);
				}
				if(hit.transform.name=="continueUp"){
					currentObj=hit.transform.gameObject;
					hit.transform.gameObject.GetComponent<MaterialGlowHandler>().SetGlowMat();
					AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
					Time.timeScale = 1;
					transform.FindChild("AnimationA").GetComponent<Animator>().SetInteger("Index",1);
					// Levels 21, 41 and 61 start a new mode range, so the player returns to mode
					// selection instead of loading the next level.
					if(PlayerPrefs.GetInt("Level")==21 || PlayerPrefs.GetInt("Level")==41 || PlayerPrefs.GetInt("Level")==61){
						AudioSource.PlayClipAtPoint(Resources.Load("level_unlocked1") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						StartCoroutine(LoadScene("ModeSelection",.15f));
					}else{
						StartCoroutine(LoadScene("Level"+PlayerPrefs.GetInt("Level"),.15f));
					}
					
				}
				if(hit.transform.name=="soundOnPause"){
					
				}
				
				
			}
		}
	}
	void Call7seasGoogleAd(string type,string callTo){
		if(GameObject.Find("JalvaTecAdCaller")){
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type,callTo);
		}
	}
	void Call7seasMoreGames(){
		if(GameObject.Find("JalvaTecAdCaller")){
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasMoreGames();
		}
	}
	void Call7seasRatePage(){
		if(GameObject.Find("JalvaTecAdCaller")){
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasRatePage();
		}
	}
	IEnumerator LoadScene(string name,float val){
		yield return new WaitForSeconds (val);
		Application.LoadLevel (name);
	}
}
