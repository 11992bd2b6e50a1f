/*
 * Runs an exit-confirmation screen. On Awake it ensures the menu background sound object exists
 * and moves it to the camera. On Start it forwards an ad call and scales each GUI texture to the
 * screen. Each frame it checks clicks on the no and yes textures to load the menu scene or quit.
 */
using UnityEngine;

public class ExitPage : MonoBehaviour {
	public GUITexture bg;
	public GUITexture backBtn;
	public GUITexture Board;

	public GUITexture yesGUi;
	public GUITexture Nogui;

	private float GUIPageWidth = 1280, GUIPageHeight = 800;
	// Use this for initialization
	void Awake () {
		RePositionIT ();
	}
	
	void RePositionIT()
	{
		// An existing clone found by name is reused, so returning to this scene does not spawn a
		// second menu sound.
		if (GameObject.Find ("MenuBgSound(Clone)") == null) {
			GameObject bgSound=Instantiate (Resources.Load ("MenuBgSound")) as GameObject;
			bgSound.transform.position = Camera.main.transform.position;
		} else {
			GameObject bgSound=GameObject.Find ("MenuBgSound(Clone)");
			bgSound.transform.position = Camera.main.transform.position;	
		}	
	}
	void Start () {
		Call7seasGoogleAd ("B", "Show");

		GuiTextureSizer(bg, 1536, 960.00006f);
		GuiTextureSizer(backBtn, 156, 132);
		GuiTextureSizer(yesGUi, 156, 132);
		GuiTextureSizer(Nogui, 156, 132);
		GuiTextureSizer(Board, 714, 663);
	}

	void Update () {
		ButtonClick ();
	}
	void Call7seasGoogleAd(string type,string callTo){
		// Nothing happens when no object with that name is in the scene.
		if (GameObject.Find ("JalvaTecAdCaller")) {
			GameObject.Find ("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller> ().Call7seasGoogleAd (type, callTo);
		}
	}

	void ButtonClick(){

		// GetMouseButtonDown is true only on the frame of the press, so holding the button
		// triggers a single scene load.
		if (Nogui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0))
		{
			AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			Debug.Log("pressed");
			Application.LoadLevel("MenuPage");
		}
		if (yesGUi.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0))
		{
			AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			Application.Quit();
		}

	}

	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
	{
		// Sizes are given against a 1280x800 reference. For example, width 156 on a
		// 1920-pixel-wide screen gives 1920*156/1280 = 234 pixels. The inset origin stays at 0,0.
		GUITextureName.pixelInset = new Rect(0, 0,Screen.width* (GUITextureWidth/GUIPageWidth),Screen.height*(GUITextureHeight/GUIPageHeight));
	}
}
