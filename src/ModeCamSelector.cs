/*
 * Lets the player pick one of three modes on a scrolling camera view. Start hides the lock over
 * modes 2 and 3 when their preferences read "false". Each press raycasts, makes the lock of a
 * locked mode glow until release, and starts CheckClick. After a 0.2 s check that the scroll did
 * not move, CheckClick stores ModeNo and loads the level grid.
 */
using UnityEngine;
using System.Collections;

public class ModeCamSelector : MonoBehaviour {
Camera cam;
	public GameObject lock2;
	public GameObject lock3; 
	public GameObject container;
	public GameObject currentObj;
	public RectTransform rectT;
	void Start () {
		Call7seasGoogleAd("B","Show");
		cam=GetComponent<Camera>();
		CheckLock();
		CheckScroller();
	}
	void CheckScroller(){
	}
	void Call7seasGoogleAd(string type,string callTo){
		if(GameObject.Find("JalvaTecAdCaller")){
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type,callTo);
		}
	}
	void CheckLock(){
	
	if(PlayerPrefs.GetString("isMode2Lock")=="false" ){
		lock2.gameObject.SetActive(false);
	}
	if(PlayerPrefs.GetString("isMode3Lock")=="false" ){
		lock3.gameObject.SetActive(false);
	}
}
	void Update () {
		if(Input.GetMouseButtonUp(0) && currentObj){
			currentObj.GetComponent<MaterialGlowHandler>().SetNormalMat();;
			currentObj=null;
		}
		
		
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		// Every hit starts CheckClick, even one on a locked mode, which CheckClick then ignores.
		if (Physics.Raycast(ray, out hit,10000)){
				StartCoroutine(CheckClick(hit.transform.gameObject));
				// Pressing a locked mode makes its lock object glow; the mouse-up branch above
				// returns it to normal.
				if(hit.transform.name=="level_2" && PlayerPrefs.GetString("isMode2Lock")!="false" ){
					currentObj=lock2;
					lock2.GetComponent<MaterialGlowHandler>().SetGlowMat();
				}
				if(hit.transform.name=="level_3" && PlayerPrefs.GetString("isMode3Lock")!="false" ){
					currentObj=lock3;
					lock3.GetComponent<MaterialGlowHandler>().SetGlowMat();
				}
		}
		}
		
	}
	IEnumerator LoadScene(string name,float val){
		AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
		yield return new WaitForSeconds (val);
		Application.LoadLevel (name);
	}
	IEnumerator CheckClick(GameObject hitObj){
		float currentval=rectT.anchoredPosition.x;
		yield return new WaitForSeconds(.2f);
		float nextVal=rectT.anchoredPosition.x;
		// An unchanged x position of the scroll content means a tap rather than a drag.
		if(currentval==nextVal){
			Debug.Log("Should Click");
			// Mode 1 is never locked; modes 2 and 3 need their unlock preference, which LevelUp
			// writes once Level passes 20 or 40.
			if(hitObj.name=="level_1"){
				Debug.Log("This");
				PlayerPrefs.SetInt("ModeNo",1);
				StartCoroutine(LoadScene("LevelSelection",.5f));
			}
			if(hitObj.name=="level_2" && PlayerPrefs.GetString("isMode2Lock")=="false"){
				PlayerPrefs.SetInt("ModeNo",2);
				StartCoroutine(LoadScene("LevelSelection",.5f));
			}
			if(hitObj.name=="level_3" && PlayerPrefs.GetString("isMode3Lock")=="false"){
				PlayerPrefs.SetInt("ModeNo",3);
				StartCoroutine(LoadScene("LevelSelection",.5f));
			}
		}else{
			Debug.Log("Should Not Click");
		}
	}
}
