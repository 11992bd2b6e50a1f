// The example player's level layout: one plain field for every level number, two teams, a wall to
// bounce on, the net and the out-of-field blocker.
using UnityEngine;
using UnityEngine.UI;

static partial class Layout
{
	static void Level (int n)
	{
		Camera cam = MainCamera ();
		CameraManager manager = cam.gameObject.AddComponent<CameraManager> ();
		manager.minBoundery = 0;
		manager.maxBoundery = 20;
		GameManager game = Obj ("GameManager", 0, 0, null).AddComponent<GameManager> ();
		game.pauseBtn = Gui ("pauseBtn", 0, 0.86f, null);
		game.inGamePanel = Gui ("inGamePanel", 0, 0.92f, null);
		game.ballPanel = Gui ("ballPanel", 0.7f, 0.84f, null);
		game.ballcount = Gui ("ballcount", 0.9f, 0.86f, null);
		game.levelT = Gui ("levelT", 0.3f, 0.94f, null);
		game.scoreT = Gui ("scoreT", 0.5f, 0.94f, null);
		game.ballCountText = Text ("ballCountText", 0.95f, 0.9f);
		game.levelCount = Text ("levelCount", 0.4f, 0.97f);
		game.scoreCount = Text ("scoreCount", 0.6f, 0.97f);
		game.levelText = Text ("levelText", 0.3f, 0.97f);
		game.scoreText = Text ("scoreText", 0.5f, 0.97f);
		game.ballText = Text ("ballText", 0.75f, 0.9f);
		Obj ("BallHitSound", 0, 0, null).AddComponent<AudioSource> ().clip = Art<AudioClip> ("ballHit");
		Obj ("DragPoint", 0, 0, null).AddComponent<DragPoint> ();
		for (int t = 1; t <= 2; t++) {
			GameObject team = Obj ("Team" + t, 2 + 10 * (t - 1), -2, null);
			GameObject point = Obj ("BallPoint", 0, 0, team);
			point.tag = "BallPoint";
			BallSoccer soccer = point.AddComponent<BallSoccer> ();
			point.AddComponent<PassTheBall> ();
			Obj ("Ball", 0, 0, point).AddComponent<SpriteRenderer> ().sprite = Art<Sprite> ("ball");
			soccer.TrajectoryPointPrefeb = (GameObject)Resources.Load ("TrajectoryPoint");
			soccer.BallPrefb = (GameObject)Resources.Load ("BallSoccer");
			soccer.MyPlayerObj1 = Kicker ("MyPlayer1", -1, team, point);
			soccer.MyPlayerObj2 = Kicker ("MyPlayer2", 1, team, point);
			soccer.MyPlayerObj2.SetActive (false);
			// The other team's point waits for a pass.
			point.SetActive (t == 1);
		}
		Obj ("Wall", 8, -1, null).AddComponent<BoxCollider2D> ();
		GameObject net = Obj ("Net", 18, -1, null);
		net.AddComponent<BoxCollider2D> ().isTrigger = true;
		net.AddComponent<NetManager> ().glowEffect = Obj ("glow", 0, 0, net);
		net.GetComponent<NetManager> ().glowEffect.SetActive (false);
		GameObject blocker = Obj ("AreaBlocker", 10, -9, null);
		blocker.AddComponent<AreaBlocker> ();
		blocker.AddComponent<SpriteRenderer> ().sprite = Art<Sprite> ("blocker");
		blocker.AddComponent<BoxCollider2D> ().isTrigger = true;
		GameObject teamWork = Obj ("TeamWorkMain", 0, 0, null);
		TeamWorkMessage message = teamWork.AddComponent<TeamWorkMessage> ();
		message.enabled = false;
		message.messageImage = new Image[3];
		for (int i = 0; i < 3; i++) {
			message.messageImage [i] = Obj ("message" + (i + 1), 0, 2 - i, teamWork).AddComponent<Image> ();
			message.messageImage [i].fillAmount = 0;
		}
		message.startinTime = message.timeBetweenMessage = 0.2f;
		message.speedToScroll = 0.02f;
		Elements (n);
	}

	static GameObject Kicker (string name, float x, GameObject team, GameObject point)
	{
		GameObject kicker = Obj (name, x, 0, team);
		kicker.AddComponent<MyPlayerSoccer> ().BallPointMe = point;
		SingleAnimator anim = kicker.AddComponent<SingleAnimator> ();
		anim.shouldCallByOther = true;
		anim.theMat = new Material[4];
		for (int i = 0; i < 4; i++)
			anim.theMat [i] = Art<Material> ("kick" + i);
		anim.thisRenderer = kicker.AddComponent<MeshRenderer> ();
		anim.thisRenderer.material = anim.theMat [0];
		kicker.AddComponent<BoxCollider2D> ().isTrigger = true;
		return kicker;
	}

	static void Elements (int n)
	{
	}

	static void RegisterElementAssets ()
	{
	}
}
