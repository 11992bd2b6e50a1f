// The example player's assets, by the names the scripts load: prefabs, clips and blank art. Each
// prefab with its own camera sits far from the others, so that a click reaches only what it shows.
using UnityEngine;

static partial class Layout
{
	static void RegisterAssets ()
	{
		foreach (string clip in new string[] { "button", "ballClip", "fail", "bggoal", "levelcompleteBg", "level_unlocked1" }) {
			string name = clip;
			Host.AddAsset (name, delegate {
				return Art<AudioClip> (name);
			});
		}
		foreach (string blank in new string[] { "Arrow", "indicatorCam", "Goal", "OneUp", "TwoUp", "ThreeUp", "FourUp", "iceBrick" }) {
			string name = blank;
			Host.AddAsset (name, delegate {
				return new GameObject (name);
			});
		}
		Host.AddAsset ("MenuBgSound", delegate {
			GameObject music = Music ("MenuBgSound", "menuMusic");
			music.AddComponent<MenuBgSound> ();
			return music;
		});
		Host.AddAsset ("InGameAudio", delegate {
			return Music ("InGameAudio", "gameMusic");
		});
		Host.AddAsset ("BallSoccer", BallPrefab);
		Host.AddAsset ("TrajectoryPoint", delegate {
			GameObject dot = new GameObject ("TrajectoryPoint");
			dot.transform.position = new Vector3 (0, 0, 2);
			Obj ("plane", 0, 0, dot).AddComponent<MeshRenderer> ().material = Art<Material> ("dot");
			return dot;
		});
		Host.AddAsset ("PausePage", PausePrefab);
		Host.AddAsset ("LevelUp", LevelUpPrefab);
		Host.AddAsset ("LevelFailed", LevelFailedPrefab);
		Host.AddAsset ("HelpInGame", HelpPrefab);
		RegisterElementAssets ();
	}

	static GameObject Music (string name, string clip)
	{
		GameObject music = new GameObject (name);
		music.AddComponent<AudioSource> ().clip = Art<AudioClip> (clip);
		return music;
	}

	static Object BallPrefab ()
	{
		GameObject ball = new GameObject ("BallSoccer");
		ball.tag = "SoccerBall";
		ball.AddComponent<SpriteRenderer> ().sprite = Art<Sprite> ("ball");
		ball.AddComponent<SoccerBallMan> ();
		ball.AddComponent<Rigidbody2D> ();
		ball.AddComponent<CircleCollider2D> ().sharedMaterial = Art<PhysicsMaterial2D> ("bounce");
		return ball;
	}

	static Object PausePrefab ()
	{
		GameObject root = new GameObject ("PausePage");
		root.transform.position = new Vector3 (100, 0, 0);
		GameObject pageObj = Obj ("page", 0, 0, root);
		PausePage page = pageObj.AddComponent<PausePage> ();
		Animator anim = pageObj.AddComponent<Animator> ();
		Host.OnAppear (anim, "PauseNow");
		Host.OnIndex (anim, 1, "DestroyMe");
		page.thisCamera = Cam ("PauseCamera", 0, 0, root);
		page.soundOn = Art<Sprite> ("soundOn");
		page.soundOff = Art<Sprite> ("soundOff");
		// The page's mask leaves out layers 0 and 3, so its buttons are on the UI layer (5).
		SpriteButton ("levelPause", -3, 0, root).layer = 5;
		SpriteButton ("retryPause", 0, 0, root).layer = 5;
		SpriteButton ("continuePause", 3, 0, root).layer = 5;
		page.soundOBj = Button ("soundOnPause", 0, -3, root);
		page.soundOBj.layer = 5;
		return root;
	}

	static Object LevelUpPrefab ()
	{
		GameObject root = new GameObject ("LevelUp");
		root.transform.position = new Vector3 (200, 0, 0);
		LevelUp page = root.AddComponent<LevelUp> ();
		page.scoreMesh = Obj ("score", 0, 2, root).AddComponent<TextMesh> ();
		page.thisCamera = Cam ("LevelUpCamera", 0, 0, root);
		Obj ("AnimationA", 0, 3, root).AddComponent<Animator> ();
		MaterialButton ("levelUp", -3, -2, root);
		MaterialButton ("retryUp", 0, -2, root);
		MaterialButton ("continueUp", 3, -2, root);
		return root;
	}

	static Object LevelFailedPrefab ()
	{
		GameObject root = new GameObject ("LevelFailed");
		root.transform.position = new Vector3 (300, 0, 0);
		LevelFailed page = root.AddComponent<LevelFailed> ();
		root.AddComponent<Animator> ();
		page.thisCamera = Cam ("LevelFailedCamera", 0, 0, root);
		SpriteButton ("levelF", -3, -2, root);
		SpriteButton ("retryF", 0, -2, root);
		SpriteButton ("continueF", 3, -2, root);
		return root;
	}

	static Object HelpPrefab ()
	{
		GameObject root = new GameObject ("HelpInGame");
		HelpInGame help = root.AddComponent<HelpInGame> ();
		help.bg = Gui ("bg", 0, 0, root);
		GUITexture[] pages = new GUITexture[5];
		for (int i = 0; i < 5; i++) {
			pages [i] = Gui ("help" + (i + 1), 0.22f, 0.25f, root);
			pages [i].gameObject.SetActive (i == 0);
		}
		help.help1 = pages [0];
		help.help2 = pages [1];
		help.help3 = pages [2];
		help.help4 = pages [3];
		help.help5 = pages [4];
		help.forwardGui = Gui ("forwardGui", 0.85f, 0.02f, root);
		return root;
	}
}
