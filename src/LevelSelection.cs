/*
 * Shows the level grid for the mode in the "ModeNo" preference, marks locked levels and starts the
 * chosen level. Start sizes the GUI textures and runs CheckLocks once. Each frame, Update raycasts
 * for level buttons and then tests the back button's screen rectangle. A level tap passes through
 * CheckClick, which waits 0.2 s to tell a tap from a scroll before loading the level scene.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection : MonoBehaviour {
	float GUIPageWidth = 1280;float GUIPageHeight = 800;
	public GUITexture bg;
	public GUITexture modeSelection;
	public GUITexture backBtn;
	public Sprite LockSprite;
	GUITexture currentTexture;
	public Texture2D glowBackBtn;
	Texture normalBackBtn;
	public SpriteRenderer[] levels;
	public SpriteRenderer[] locks;
	public Camera thisCamera;
	public RectTransform rectT;
	void Start () {
		Call7seasGoogleAd("B","Show");
		GuiTextureSizer(bg, GUIPageWidth, GUIPageHeight);
		GuiTextureSizer(modeSelection, 483.6f, 58.800003f);
		GuiTextureSizer(backBtn, 156f, 132f);
		normalBackBtn = backBtn.texture;

		CheckLocks();

		// This runs 0.65 s later through Invoke by method name, so renaming LoadAdsForMe stops it
		// without an error.
		Invoke ("LoadAdsForMe" ,.65f);
	}
	void LoadAdsForMe(){
		Call7seasGoogleAd("F","ShowD");
	}
	/// <summary>
	/// Does nothing when no ad-caller object is found by name in the scene.
	/// </summary>
	void Call7seasGoogleAd(string type,string callTo){
		if(GameObject.Find("JalvaTecAdCaller")){
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type,callTo);
		}
	}
	void Awake(){
		RePositionIT();
	}
	/// <summary>
	/// Instantiate adds a "(Clone)" suffix, so Find detects an earlier copy and the music object is
	/// reused rather than duplicated.
	/// </summary>
	void RePositionIT(){
		if(GameObject.Find("MenuBgSound(Clone)") ==null){
			GameObject bgSound= Instantiate(Resources.Load("MenuBgSound")) as GameObject;
			bgSound.transform.position=Camera.main.transform.position;
		}else{
			GameObject bgSound= GameObject.Find("MenuBgSound(Clone)");
			bgSound.transform.position=Camera.main.transform.position;
		}
	}
	void ResetToDefault(){
		switch(currentTexture.name){
			case "back":
				backBtn.texture = normalBackBtn;
				break;	
		}
		currentTexture = null;
	}
	void CheckLocks(){
		// Starts at index 2, so the first two buttons are never locked here. With ModeNo 2 and i =
		// 3, val is 23 and the key read is "IsLevelLockM2L23".
		for(int i=2;i<levels.Length;i++){
			int val=0;
			switch(PlayerPrefs.GetInt("ModeNo")){
			case 1:
				val=i;
				break;
			case 2:
				val=i+20;
				break;
			case 3:
				val=i+40;
				break;				
			}
			// Only the exact string "false" unlocks a level; any other value, including a missing
			// key, locks it.
			if(PlayerPrefs.GetString("IsLevelLockM"+PlayerPrefs.GetInt("ModeNo")+"L"+val)=="false"){continue;}
			levels[i].sprite=LockSprite;
			locks[i].gameObject.SetActive(true);
		}
	} 
	void Update () {
		CheckForButtonClick ();
		ButtonClick ();
	}
	void ButtonClick(){
		if(Input.GetMouseButtonUp(0) && currentTexture){
			ResetToDefault();
		}
		
		if((backBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)) || Input.GetKeyDown(KeyCode.Escape)){
			currentTexture = backBtn;
			currentTexture.texture = glowBackBtn;
			StartCoroutine(LoadScene("ModeSelection",.25f));
		}
		
	}

	void CheckForButtonClick(){
		
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
			LayerMask layer=LayerMask.NameToLayer("IgnoreRaycast");
			layer=~layer;
			if (Physics.Raycast(ray, out hit,10000)){
				Debug.Log(hit.transform.name);
				// A button with an active child named "Lock" plus its own name, such as "Lock7"
				// under "7", is ignored.
				if(hit.transform.tag =="LevelBtn" && hit.transform.FindChild("Lock"+hit.transform.name) && hit.transform.FindChild("Lock"+hit.transform.name).transform.gameObject.activeInHierarchy){
					Debug.Log("Its Lock");
				}else{
					StartCoroutine(CheckClick(hit.transform.gameObject));
				}
				if(GameObject.Find("TextT")){
					GameObject.Find("TextT").GetComponent<GUIText>().text="Its Click "+hit.transform.gameObject.name;
				}
			}
		}
	}
	IEnumerator CheckClick(GameObject hitObj){
		// If the scroll content moved during the 0.2 s wait, the press was a drag and nothing
		// loads.
		float currentval=rectT.anchoredPosition.x;
		yield return new WaitForSeconds(.2f);
		float nextVal=rectT.anchoredPosition.x;
		if(currentval==nextVal){
			Debug.Log("Should Click");
			if(GameObject.Find("TextT")){
				GameObject.Find("TextT").GetComponent<GUIText>().text=GameObject.Find("TextT").GetComponent<GUIText>().text.ToString()+" \n  Should Click  And Tag is"+hitObj.tag;
			}
			if(hitObj.tag=="LevelBtn"){
				int modeNo = PlayerPrefs.GetInt("ModeNo",1);
				int levelsToAdd =0;
				switch(modeNo){
					case 1:
						levelsToAdd=0;
						break;
					case 2:
						levelsToAdd=20;
						break;
					case 3:
						levelsToAdd=40;
						break;
				}
				if(GameObject.Find("TextT")){
					GameObject.Find("TextT").GetComponent<GUIText>().text=GameObject.Find("TextT").GetComponent<GUIText>().text.ToString()+" \n  Mode No is "+levelsToAdd;
					Debug.Log("Execution");
				}
				// The name must parse as an integer. In mode 3, button "4" stores Level 44 and
				// loads "Level44" after 0.5 s.
				int nameOfLevel=System.Int32.Parse(hitObj.name);
				PlayerPrefs.SetInt("Level",nameOfLevel+levelsToAdd);
				StartCoroutine(LoadScene("Level"+PlayerPrefs.GetInt("Level"),.5f));
				if(GameObject.Find("TextT")){
					GameObject.Find("TextT").GetComponent<GUIText>().text=GameObject.Find("TextT").GetComponent<GUIText>().text.ToString()+"Its Click Final "+hitObj.name;
				}
			}
		}else{
			Debug.Log("Should Not Click");
		}
	}
	IEnumerator LoadScene(string name,float val){
		AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
		yield return new WaitForSeconds (val);
		UnityEngine.SceneManagement.SceneManager.LoadScene (name);
	}
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight){
		// On a 1920 x 1200 screen the 156 x 132 back button becomes 234 x 198 pixels.
		GUITextureName.pixelInset = new Rect(0,0,Screen.width*(GUITextureWidth/GUIPageWidth),Screen.height*(GUITextureHeight/GUIPageHeight));
	}
}
