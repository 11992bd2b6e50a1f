/*
 * Drives the main menu: it makes sure one menu music object exists, scales the sound and
 * leaderboard GUI textures and slides them in, and routes taps. A raycast hit on a named sprite
 * makes it glow until mouse release and starts a scene change. Escape or quit goes straight to the
 * exit page. A tap inside the leaderboard rectangle forwards "ShowLead" to the ad-caller object.
 */
using UnityEngine;
using System.Collections;

public class MenuPage : MonoBehaviour {
	float GUIPageWidth = 1280;float GUIPageHeight = 800;
	public GUITexture bg;
	public GUITexture soundGui;
public GUITexture leaderboard;
	public Animator buttonAnim;
	public Animator titleAnim;
	public Camera thisCamera;
	GameObject currentHitObj;
	void Awake(){
		RePositionIT();
	}
	void RePositionIT(){
		if(GameObject.Find("MenuBgSound(Clone)") ==null){
			GameObject bgSound= Instantiate(Resources.Load("MenuBgSound")) as GameObject;
			bgSound.transform.position=Camera.main.transform.position;
		}else{
			GameObject bgSound= GameObject.Find("MenuBgSound(Clone)");
			bgSound.transform.position=Camera.main.transform.position;
		}
	}
	void Start () {
		
		// Keeps the device screen from sleeping; the setting stays in force after this scene too.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		GuiTextureSizer(bg, GUIPageWidth, GUIPageHeight);
		GuiTextureSizer(soundGui, 142.8f, 108.00001f);
GuiTextureSizer(leaderboard, 71.5f, 60.5f);

		// GUITexture positions are viewport fractions, so these slide the icons to 1% and 15% of
		// the screen width after a 1 s delay.
		iTween.MoveTo(soundGui.gameObject, iTween.Hash("x",0.01f,"time",0.5,"delay",1,"easetype", "easeOutQuint"));
	iTween.MoveTo(leaderboard.gameObject, iTween.Hash("x",.15f,"time",.5,"delay",1,"easetype", "easeOutQuint"));

		Call7seasGoogleAd("B","Show");
		
	}
	void Update () {
		CheckForButtonClick();
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("ExitPage");
		}
		if(leaderboard.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Call7seasGPSService("ShowLead");
		}
		
	}
	void Call7seasGPSService(string type){
		if(GameObject.Find("JalvaTecAdCaller")){
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGPSService(type);
		}
	}
	void Call7seasGoogleAd(string type,string callTo){
		if(GameObject.Find("JalvaTecAdCaller")){
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type,callTo);
		}
	}
	private void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight){
		// Scales a 1280 x 800 design size to the screen: on 1920 x 1200, the 142.8 x 108 sound
		// icon becomes 214.2 x 162.
		GUITextureName.pixelInset = new Rect(0,0,Screen.width*(GUITextureWidth/GUIPageWidth),Screen.height*(GUITextureHeight/GUIPageHeight));
	}
	

	void CheckForButtonClick(){
		// Mouse-up restores the normal sprite of the button pressed earlier.
		if(Input.GetMouseButtonUp(0) && currentHitObj){
			currentHitObj.GetComponent<SpriteGlowHandler>().SetNormalSprite();
			currentHitObj=null;
		}
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
			LayerMask layer=LayerMask.NameToLayer("IgnoreRaycast");
			layer=~layer;
			if (Physics.Raycast(ray, out hit,1000)){
				Debug.Log(hit.transform.name);
				if(hit.transform.name=="play"){
					currentHitObj=hit.transform.gameObject;
					hit.transform.GetComponent<SpriteGlowHandler>().SetGlowSprite();
				StartCoroutine(LoadScene("ModeSelection"));
				}
				if(hit.transform.name=="quit"){
					currentHitObj=hit.transform.gameObject;
					hit.transform.GetComponent<SpriteGlowHandler>().SetGlowSprite();
				// Quit resets the time scale and skips the exit animation, loading the exit page
				// at once.
				Time.timeScale = 1;
				Application.LoadLevel("ExitPage");
				}
				if(hit.transform.name=="help"){
					currentHitObj=hit.transform.gameObject;
					hit.transform.GetComponent<SpriteGlowHandler>().SetGlowSprite();
				StartCoroutine(LoadScene("HelpPage"));
				}
				if(hit.transform.name=="about"){
					currentHitObj=hit.transform.gameObject;
					hit.transform.GetComponent<SpriteGlowHandler>().SetGlowSprite();
				StartCoroutine(LoadScene("AboutPage"));
				}
			}
		}
	}
	void SetClickEvent(){
		
	}
	
	IEnumerator LoadScene(string name){
        // The total delay is 1.35 s. The first pause lets the glow show, then both animators get
        // Index 1 and the click sounds one second before the scene loads.
        yield return new WaitForSeconds(.35f);
		buttonAnim.SetInteger("Index",1);
		titleAnim.SetInteger("Index",1);
		AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel(name);
	}
}
