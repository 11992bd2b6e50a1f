/*
 * A five-page help overlay. Each click on the forward button activates the next page; none is
 * switched off here. After the fifth page it enables TeamWorkMessage on TeamWorkMain if present,
 * clears GameManager.globalStop, and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class HelpInGame : MonoBehaviour {
	/// <summary>
	/// Starts at 1, so the first click shows page 2.
	/// </summary>
	int indexCount = 1;
	private float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;
	public GUITexture help1;
	public GUITexture help2;
	public GUITexture help3;
	public GUITexture help4;
	public GUITexture help5;
	public GUITexture bg;
	public GUITexture forwardGui;


	void Start () {
		// The background uses the full 1280×800 reference size, so it covers the whole screen.
		GuiTextureSizer(bg , GUIPageWidth , GUIPageHeight);
		GuiTextureSizer(forwardGui , 163.20001f,139.20001f);
		GuiTextureSizer(help1 , 720f,336f);
		GuiTextureSizer(help2 , 720f,336f);
		GuiTextureSizer(help3 , 720f,336f);
		GuiTextureSizer(help4 , 720f,336f);
		GuiTextureSizer(help5 , 720f,336f);
	}
	
	void Update () {
		ButtonClick ();
	}

	IEnumerator StartTheGame() {
		yield return new WaitForSeconds (0.1f);
		if(GameObject.Find ("TeamWorkMain")) {
			GameObject.Find ("TeamWorkMain").GetComponent <TeamWorkMessage>().enabled = true;
		}
		GameManager.globalStop = false;
		yield return new WaitForSeconds (0.1f);
		Destroy (gameObject,0);
	}
	void CheckIndex() {
		// Reached on the sixth click; no switch case matches 6, so only the closing coroutine
		// runs.
		if (indexCount > 5) {
			StartCoroutine(StartTheGame());
		}
		switch (indexCount) {

		case 1: 
			help1.gameObject.SetActive(true);
			break;

			case 2: 
			help2.gameObject.SetActive(true);
			break;

			case 3: 
			help3.gameObject.SetActive(true);
			break;

			case 4: 
			help4.gameObject.SetActive(true);
			break;

			case 5: 
			help5.gameObject.SetActive(true);
			break;
	
		}


	}
	void ButtonClick() {
		if (forwardGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			indexCount++;
			CheckIndex();
		}
	}
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight) {
		GUITextureName.pixelInset=new Rect(0,0,Screen.width*(GUITextureWidth/this.GUIPageWidth),Screen.height*(GUITextureHeight/this.GUIPageHeight));
	}
}
