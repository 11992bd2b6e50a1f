/*
 * Runs the mode-selection page frame: it makes sure a single menu music object exists, scales the
 * background, title and back button to the screen, and sends the back button or Escape to the main
 * menu. Each press is raycast and the hit object's name is logged.
 */
using UnityEngine;
using System.Collections;

public class ModeSelection : MonoBehaviour {
	float GUIPageWidth = 1280;float GUIPageHeight = 800;
	public GUITexture bg;
	public GUITexture modeSelection;
	public GUITexture backBtn;
	public Texture2D glowBackBtn ;
	Texture normalBackBtn;
	GUITexture currentTexture;
	public Camera thisCamera;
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
		GuiTextureSizer(bg, GUIPageWidth, GUIPageHeight);
		GuiTextureSizer(modeSelection, 483.6f, 58.800003f);
		GuiTextureSizer(backBtn, 156f, 132f);
		// Kept so ResetToDefault can restore the back button after its glow texture.
		normalBackBtn = backBtn.texture;
	}
	void Update () {
		CheckForButtonClick();
		ButtonClick();
	}
	void ResetToDefault(){
		// Only a texture named "back" is restored, but currentTexture is cleared whatever its
		// name.
		switch(currentTexture.name){
			case "back":
				backBtn.texture = normalBackBtn;
				break;	
		}
		currentTexture = null;
	}
	void ButtonClick(){
		if(Input.GetMouseButtonUp(0) && currentTexture){
			ResetToDefault();
		}
		
		// Escape counts as a back press: the texture glows, the click plays and MenuPage loads
		// after 0.25 s.
		if((backBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))|| Input.GetKeyDown(KeyCode.Escape)){
			currentTexture = backBtn;
			currentTexture.texture = glowBackBtn;
			AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			StartCoroutine(LoadScene("MenuPage",.25f));
		}
		
	}
	void CheckForButtonClick(){
		
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
			LayerMask layer=LayerMask.NameToLayer("IgnoreRaycast");
			layer=~layer;
			if (Physics.Raycast(ray, out hit,1000)){
				Debug.Log(hit.transform.name);
			if(hit.transform.name=="level_1"){
			}
			if(hit.transform.name=="level_2"){
			}
			if(hit.transform.name=="level_3"){
			}
			
			if(hit.transform.name=="about"){
			}
				
				
			}
		}
	}
	IEnumerator LoadScene(string name,float val){
		yield return new WaitForSeconds (val);
		Application.LoadLevel (name);
	}
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight){
		// Width and height scale separately, so on a 1280 x 720 screen the 156 x 132 back button
		// becomes 156 x 118.8.
		GUITextureName.pixelInset = new Rect(0,0,Screen.width*(GUITextureWidth/GUIPageWidth),Screen.height*(GUITextureHeight/GUIPageHeight));
	}
}
