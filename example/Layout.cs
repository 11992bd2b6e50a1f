// The example player's layouts: each scene holds only what its scripts look up, are wired to, or
// need clicked, on blank art, each clickable thing in its own place.
using UnityEngine;

static partial class Layout
{
	public static void Register ()
	{
		Host.AddScene ("MenuPage", MenuPage);
		Host.AddScene ("ModeSelection", ModeSelectionPage);
		Host.AddScene ("LevelSelection", LevelSelectionPage);
		Host.AddScene ("LoadingLevel", LoadingPage);
		Host.AddScene ("HelpPage", HelpScreen);
		Host.AddScene ("AboutPage", delegate {
			MainCamera ();
		});
		Host.AddScene ("ExitPage", ExitScreen);
		for (int i = 1; i <= 60; i++) {
			int n = i;
			Host.AddScene ("Level" + n, delegate {
				Level (n);
			});
		}
		RegisterAssets ();
	}

	// Helpers

	static GameObject Obj (string name, float x, float y, GameObject parent)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, 0);
		return go;
	}

	static T Art<T> (string name) where T : Object, new()
	{
		T art = new T ();
		art.name = name;
		return art;
	}

	static Camera Cam (string name, float x, float y, GameObject parent)
	{
		GameObject go = Obj (name, x, y, parent);
		go.transform.localPosition = new Vector3 (x, y, -10);
		return go.AddComponent<Camera> ();
	}

	static Camera MainCamera ()
	{
		Camera cam = Cam ("Main Camera", 0, 0, null);
		cam.tag = "MainCamera";
		return cam;
	}

	/// <summary>A GUITexture at a point of the screen given as fractions of its width and height.</summary>
	static GUITexture Gui (string name, float x, float y, GameObject parent)
	{
		GUITexture gui = Obj (name, x, y, parent).AddComponent<GUITexture> ();
		gui.texture = Art<Texture2D> (name);
		return gui;
	}

	static GUIText Text (string name, float x, float y)
	{
		return Obj (name, x, y, null).AddComponent<GUIText> ();
	}

	/// <summary>A clickable sprite: a SpriteRenderer and a BoxCollider for the raycasts.</summary>
	static GameObject Button (string name, float x, float y, GameObject parent)
	{
		GameObject go = Obj (name, x, y, parent);
		go.AddComponent<SpriteRenderer> ().sprite = Art<Sprite> (name);
		go.AddComponent<BoxCollider> ();
		return go;
	}

	static GameObject SpriteButton (string name, float x, float y, GameObject parent)
	{
		GameObject go = Button (name, x, y, parent);
		SpriteGlowHandler glow = go.AddComponent<SpriteGlowHandler> ();
		glow.normalSprite = go.GetComponent<SpriteRenderer> ().sprite;
		glow.glowSprite = Art<Sprite> (name + "Glow");
		return go;
	}

	static GameObject MaterialButton (string name, float x, float y, GameObject parent)
	{
		GameObject go = Obj (name, x, y, parent);
		go.AddComponent<BoxCollider> ();
		Glow (go, name);
		return go;
	}

	static void Glow (GameObject go, string name)
	{
		MaterialGlowHandler glow = go.AddComponent<MaterialGlowHandler> ();
		glow.thisRender = go.AddComponent<MeshRenderer> ();
		glow.thisRender.material = glow.normalMat = Art<Material> (name);
		glow.glowMat = Art<Material> (name + "Glow");
	}

	// Menu scenes

	static void MenuPage ()
	{
		Camera cam = MainCamera ();
		cam.gameObject.AddComponent<CamAdjuster> ();
		MenuPage page = Obj ("MenuPage", 0, 0, null).AddComponent<MenuPage> ();
		page.bg = Gui ("bg", 0, 0, null);
		page.soundGui = Gui ("soundGui", -0.3f, 0.02f, null);
		SoundManager sound = page.soundGui.gameObject.AddComponent<SoundManager> ();
		sound.soundOn = Art<Texture2D> ("soundOn");
		sound.soundOff = Art<Texture2D> ("soundOff");
		page.leaderboard = Gui ("leaderboard", -0.3f, 0.02f, null);
		page.buttonAnim = Obj ("buttons", 0, 0, null).AddComponent<Animator> ();
		page.titleAnim = Obj ("title", 0, 3.5f, null).AddComponent<Animator> ();
		page.thisCamera = cam;
		SpriteButton ("play", 0, 1, null);
		SpriteButton ("help", -4, -1, null);
		SpriteButton ("about", 4, -1, null);
		SpriteButton ("quit", 0, -3, null);
	}

	static void ModeSelectionPage ()
	{
		Camera cam = MainCamera ();
		RectTransform content = Obj ("content", 0, 0, null).AddComponent<RectTransform> ();
		content.anchoredPosition = new Vector2 (-4740, 0);
		ModeCamSelector selector = cam.gameObject.AddComponent<ModeCamSelector> ();
		selector.container = content.gameObject;
		selector.rectT = content;
		cam.gameObject.AddComponent<CameraScroller> ().container = content;
		for (int i = 1; i <= 3; i++)
			Button ("level_" + i, -5 + 5 * (i - 1), 0, null);
		selector.lock2 = Obj ("lock2", 0, 0.5f, GameObject.Find ("level_2"));
		selector.lock3 = Obj ("lock3", 0, 0.5f, GameObject.Find ("level_3"));
		Glow (selector.lock2, "lock");
		Glow (selector.lock3, "lock");
		ModeSelection page = Obj ("ModeSelection", 0, 0, null).AddComponent<ModeSelection> ();
		page.bg = Gui ("bg", 0, 0, null);
		page.modeSelection = Gui ("modeSelection", 0.3f, 0.85f, null);
		page.backBtn = Gui ("back", 0.02f, 0.02f, null);
		page.glowBackBtn = Art<Texture2D> ("backGlow");
		page.thisCamera = cam;
	}

	static void LevelSelectionPage ()
	{
		Camera cam = MainCamera ();
		RectTransform content = Obj ("content", 0, 0, null).AddComponent<RectTransform> ();
		content.anchoredPosition = new Vector2 (-4740, 0);
		cam.gameObject.AddComponent<CameraScroller> ().container = content;
		LevelSelection page = Obj ("LevelSelection", 0, 0, null).AddComponent<LevelSelection> ();
		page.bg = Gui ("bg", 0, 0, null);
		page.modeSelection = Gui ("modeSelection", 0.3f, 0.85f, null);
		page.backBtn = Gui ("back", 0.85f, 0.02f, null);
		page.LockSprite = Art<Sprite> ("lockedLevel");
		page.glowBackBtn = Art<Texture2D> ("backGlow");
		page.thisCamera = cam;
		page.rectT = content;
		page.levels = new SpriteRenderer[21];
		page.locks = new SpriteRenderer[21];
		GameObject blank = Obj ("blank", 0, 0, null);
		blank.SetActive (false);
		page.levels [0] = page.locks [0] = blank.AddComponent<SpriteRenderer> ();
		for (int i = 1; i <= 20; i++) {
			GameObject button = Button ("" + i, -6 + 3 * ((i - 1) % 5), 3.5f - 2 * ((i - 1) / 5), null);
			button.tag = "LevelBtn";
			page.levels [i] = button.GetComponent<SpriteRenderer> ();
			GameObject lockObj = Obj ("Lock" + i, 0, 0, button);
			page.locks [i] = lockObj.AddComponent<SpriteRenderer> ();
			page.locks [i].sprite = Art<Sprite> ("lock");
			lockObj.SetActive (false);
		}
	}

	static void LoadingPage ()
	{
		MainCamera ();
		LoadingLevel page = Obj ("LoadingLevel", 0, 0, null).AddComponent<LoadingLevel> ();
		page.bg = Gui ("bg", 0, 0, null);
		page.loadingText = Gui ("loadingText", 0.4f, 0.5f, null);
		page.dotText = Text ("dotText", 0.56f, 0.53f);
	}

	static void HelpScreen ()
	{
		MainCamera ();
		HelpPage page = Obj ("HelpPage", 0, 0, null).AddComponent<HelpPage> ();
		page.bg = Gui ("bg", 0, 0, null);
		page.nxtbtn = Gui ("forward", 0.85f, 0.02f, null);
		page.backBtn = Gui ("back", 0.02f, 0.02f, null);
		page.backtomenu = Gui ("backtoMenu", 0.02f, 0.8f, null);
		page.helpScreen = Gui ("helpScreen", 0.2f, 0.2f, null);
		page.pages = new GUITexture[6];
		page.pages [0] = Gui ("blank", 0, 0, null);
		page.pages [0].gameObject.SetActive (false);
		for (int i = 1; i <= 5; i++) {
			page.pages [i] = Gui ("page" + i, 0.22f, 0.25f, null);
			page.pages [i].gameObject.SetActive (i == 1);
		}
		page.normalNext = Art<Texture2D> ("forward");
		page.glowNext = Art<Texture2D> ("forwardGlow");
		page.normalBack = Art<Texture2D> ("backtoMenu");
		page.glowBack = Art<Texture2D> ("backtoMenuGlow");
		page.backFNormal = Art<Texture2D> ("back");
		page.backFGlow = Art<Texture2D> ("backGlow");
	}

	static void ExitScreen ()
	{
		MainCamera ();
		ExitPage page = Obj ("ExitPage", 0, 0, null).AddComponent<ExitPage> ();
		page.bg = Gui ("bg", 0, 0, null);
		page.Board = Gui ("Board", 0.22f, 0.09f, null);
		page.backBtn = Gui ("backBtn", 0.02f, 0.8f, null);
		page.yesGUi = Gui ("yesGUi", 0.3f, 0.2f, null);
		page.Nogui = Gui ("Nogui", 0.58f, 0.2f, null);
	}
}
