/*
 * Runs a paged help screen made of GUITextures. On wake it puts the menu background sound at the
 * camera position, creating the sound only when no clone exists yet. On start it requests an ad,
 * scales each texture to the screen and sets the page index to one. Each frame it polls the mouse.
 * Pressing next or back lights that button and moves PageIndex between 1 and 5, then shows only
 * that page. Back-to-menu loads the menu scene. Releasing the button restores the pressed button's
 * normal texture.
 */
using UnityEngine;

public class HelpPage : MonoBehaviour
{
    float GUIPageWidth = 1280f;
    float GUIPageHeight = 800f;
    
    public GUITexture bg;
    public GUITexture nxtbtn;
    public GUITexture backBtn;
    public GUITexture backtomenu;
    public GUITexture helpScreen;
    public GUITexture[] pages;
	private GUITexture currentTexture;
    //==============================================
    public Texture2D normalNext;
    public Texture2D glowNext;
    public Texture2D normalBack;    // for back button
    public Texture2D glowBack;  // for back button

    public Texture2D backFGlow;     // for backFBtn
    public Texture2D backFNormal;   // for backFBtn
    //====================================

    int PageIndex;
    
    void Awake() {
        RePositionIT();
    }
    void RePositionIT() {
        // An instantiated prefab gets the "(Clone)" suffix, so this lookup finds a sound created
        // on an earlier visit and reuses it instead of creating a second one.
        if(GameObject.Find("MenuBgSound(Clone)") == null){
            GameObject bgSound = Instantiate(Resources.Load("MenuBgSound")) as GameObject;
            bgSound.transform.position = Camera.main.transform.position;
        }
        else{
            GameObject bgSound = GameObject.Find("MenuBgSound(Clone)");
            bgSound.transform.position = Camera.main.transform.position;
        }
    }
    void Call7seasGoogleAd(string type,string callTo) {
        if(GameObject.Find("JalvaTecAdCaller")) {
            GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd (type,callTo);
        }
    }
    void Start() {
		Call7seasGoogleAd("B","Show");
        //===================BackGround=====================
        GuiTextureSizer (bg, 1536f, 960.00006f);
        //===================GUITextures=====================
        GuiTextureSizer (nxtbtn, 163.20001f, 139.20001f);
		GuiTextureSizer (backBtn, 156.0f, 132.0f);
		GuiTextureSizer (backtomenu, 156.0f, 132.0f);
        GuiTextureSizer(helpScreen, 768f, 547.2f);
		// Pages are counted from 1, so entry 0 is never sized or toggled.
		for (int i = 1; i < pages.Length; i++) {
			GuiTextureSizer (pages[i], 720f, 336f);
		}
		PageIndex = 1;
    }

    // Update is called once per frame
    void Update() {
        ButtonClick ();
    }
    void CheckIndex() {
		for (int i = 1;i < pages.Length; i++) {
			pages[i].gameObject.SetActive (false);
		}
		pages[PageIndex].gameObject.SetActive (true);
	}
	void ResetToDefault() {
		Debug.Log (currentTexture.name);
		// The pressed button is matched by its object name. Any other name keeps its glow texture,
		// but currentTexture is still cleared.
		switch (currentTexture.name) {
		case "backtoMenu":
			backtomenu.texture = normalBack;
			break;
		case "forward":
			nxtbtn.texture = normalNext;
			break;
		case "back":
			backBtn.texture = backFNormal;
			break;
		}
		currentTexture = null;
	}
    void ButtonClick() {
        // The release check runs before the press checks, so a press and a release in the same
        // frame still leave the newly pressed button lit.
        if(Input.GetMouseButtonUp(0) && currentTexture) {
            ResetToDefault ();
        }
		if (nxtbtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			currentTexture = nxtbtn;
			currentTexture.texture = glowNext;
			if (PageIndex < 5) {
				PageIndex ++ ;        
			}
			CheckIndex ();
		}
		if (backtomenu.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			currentTexture = backtomenu;
			currentTexture.texture = glowBack;
			Application.LoadLevel("MenuPage");
		}
		if (backBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			currentTexture = backBtn;
			currentTexture.texture = backFGlow;
			if (PageIndex > 1) {
				PageIndex -- ;        
			}
			CheckIndex ();
		}
    }
    //===================GUITexture Setter================
    void GuiTextureSizer(GUITexture GUITextureName,float GUITextureWidth,float GUITextureHeight) {
        // Sizes are scaled from the 1280x800 design page. For example, on a 1920x1200 screen the
        // next button becomes 1920*163.2/1280 = 244.8 by 1200*139.2/800 = 208.8 pixels.
        GUITextureName.pixelInset = new Rect(0, 0, (Screen.width) * (GUITextureWidth / GUIPageWidth), (Screen.height) * (GUITextureHeight / GUIPageHeight));
    }
}
