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

	/// <summary>Levels 2 to 7 each add one family of level elements to the plain field.</summary>
	static void Elements (int n)
	{
		GameObject point = GameObject.Find ("Team1").transform.FindChild ("BallPoint").gameObject;
		switch (n) {
		case 2:
			GameObject gate = Obj ("Gate", 12, 0, null);
			gate.AddComponent<Animator> ().enabled = false;
			PendulumHalf swing = Obj ("Pendulum", 14, 2, null).AddComponent<PendulumHalf> ();
			swing.enabled = false;
			GameObject[] parts = Buzzer ("Buzzer", 6);
			BazzarHandler buzzer = parts [0].AddComponent<BazzarHandler> ();
			buzzer.greenBtn = parts [1];
			buzzer.orangeBtn = parts [2];
			buzzer.indicator = parts [3];
			buzzer.playerToSwitch = point;
			buzzer.Anim = new Animator[] { gate.GetComponent<Animator> (), null };
			buzzer.pendul = new PendulumHalf[] { swing };
			buzzer.otherObjToActivate = new GameObject[] { Obj ("Bridge", 10, -3, null) };
			buzzer.otherObjToActivate [0].SetActive (false);
			parts = Buzzer ("OpenerBuzzer", 10);
			BazzarHandler locked = parts [0].AddComponent<BazzarHandler> ();
			locked.greenBtn = parts [1];
			locked.orangeBtn = parts [2];
			locked.indicator = parts [3];
			locked.shouldNotSoccer = true;
			locked.Anim = new Animator[0];
			locked.pendul = new PendulumHalf[0];
			locked.otherObjToActivate = new GameObject[0];
			GameObject opener = Obj ("ButtonOpener", 9, 2, null);
			opener.tag = "ButtonOpener";
			opener.AddComponent<Rigidbody2D> ().gravityScale = 0;
			opener.AddComponent<BoxCollider2D> ();
			parts = Buzzer ("StopBuzzer", 15);
			BazzarHandlertoStopAnimatioon stop = parts [0].AddComponent<BazzarHandlertoStopAnimatioon> ();
			stop.greenBtn = parts [1];
			stop.orangeBtn = parts [2];
			stop.indicator = parts [3];
			stop.Anim = buzzer.Anim;
			stop.pendul = buzzer.pendul;
			stop.otherObjToActivate = new GameObject[0];
			break;
		case 3:
			Obj ("AirCurrent", 5, -3, null).AddComponent<AirBubbleLoader> ().myPrefab = (GameObject)Resources.Load ("bubble");
			break;
		case 4:
			Obj ("Conveyor", 4, -3, null).AddComponent<DotSlider> ();
			break;
		case 5:
			BalloonLoaderL5 balloons = Obj ("Balloons", 0, 0, null).AddComponent<BalloonLoaderL5> ();
			balloons.point1 = Obj ("point1", 4, 4, null);
			balloons.point2 = Obj ("point2", 14, 4, null);
			GameObject swords = Obj ("swords", 9, 3, null);
			swords.tag = "swords";
			swords.AddComponent<BoxCollider2D> ();
			break;
		case 6:
			Obj ("IceBricks", 4, 4, null).AddComponent<IceBrickLoader> ();
			PipeUpLoader pipes = Obj ("Pipes", 8, -4, null).AddComponent<PipeUpLoader> ();
			pipes.shouldRandom = true;
			pipes.prefObj = new GameObject[] { (GameObject)Resources.Load ("pipeA"), (GameObject)Resources.Load ("pipeB") };
			pipes.randomRanMax = 2;
			pipes.timeToWait = 1;
			pipes.destroyingTime = 3;
			GameObject runner = Obj ("Runner", 3, 2, null);
			// RightRun moves along its own down axis: turned a quarter, it runs right.
			runner.transform.localEulerAngles = new Vector3 (0, 0, 90);
			runner.AddComponent<RightRun> ();
			Obj ("Lift", 6, -3, null).AddComponent<UpRun> ().slowDownTime = 0.5f;
			GameObject wheel = Obj ("Wheel", 11, 1, null);
			wheel.AddComponent<RotateWith360> ();
			Obj ("Seat", 1, 0, wheel).AddComponent<DownLookAt> ();
			PendulumHalf half = Obj ("Swing", 14, 3, null).AddComponent<PendulumHalf> ();
			half.isHalfRot = true;
			half.waitFor = 1;
			Obj ("SpeedPad", 6, 0, null).AddComponent<VelocityMulti> ().gameObject.AddComponent<BoxCollider2D> ();
			GameObject ghost = Obj ("Ghost", 0, 2, null);
			ghost.tag = "ButtonOpener";
			ghost.AddComponent<Rigidbody2D> ().gravityScale = 0;
			ghost.AddComponent<BoxCollider2D> ();
			ghost.AddComponent<CollisionIgnorer> ().otherCollider = new Collider2D[] { GameObject.Find ("MyPlayer1").GetComponent<Collider2D> () };
			Obj ("Flag", 16, 2, null).AddComponent<Animation> ().gameObject.AddComponent<StartAnimator> ();
			break;
		case 7:
			GameObject crate = Obj ("Crate", 6, -2, null);
			crate.AddComponent<SpriteRenderer> ().sprite = Art<Sprite> ("crate");
			crate.AddComponent<BoxCollider2D> ();
			GameObject pieces = Obj ("Pieces", 6, -2, null);
			pieces.SetActive (false);
			crate.AddComponent<AnimateAndDestroy> ().animatedObj = new GameObject[] { pieces, null };
			GameObject door = Obj ("Door", 11, -1, null);
			OnCollisionObjDAct lever = Obj ("Switch", 9, -3, null).AddComponent<OnCollisionObjDAct> ();
			lever.gameObject.AddComponent<BoxCollider2D> ();
			lever.objToDeActivat = new GameObject[] { door, null };
			GameObject rope = Obj ("Rope", 13, 2, null);
			rope.tag = "rope2D";
			rope.AddComponent<Rope2D> ();
			rope.AddComponent<BoxCollider2D> ();
			OnMessageDeActivator holder = Obj ("RopeHolder", 13, 4, null).AddComponent<OnMessageDeActivator> ();
			holder.objToDeActive = new GameObject[] { Obj ("Bridge", 13, -3, null) };
			RopeAnimCont snowman = Obj ("Snowman", 16, -3, null).AddComponent<RopeAnimCont> ();
			snowman.thisRenderer = snowman.gameObject.AddComponent<SpriteRenderer> ();
			snowman.theSprite = new Sprite[4];
			for (int i = 0; i < 4; i++)
				snowman.theSprite [i] = Art<Sprite> ("snowman" + i);
			snowman.thisRenderer.sprite = snowman.theSprite [0];
			snowman.gameObject.AddComponent<BoxCollider2D> ();
			snowman.dollObj = Obj ("snowdoll", 16, 3, null);
			snowman.dollObj.AddComponent<BoxCollider2D> ();
			// Team2's point shows its message when a pass wakes it.
			GameObject message = Obj ("TeamMessage", 12, 3, null);
			message.SetActive (false);
			GameObject.Find ("Team2").transform.FindChild ("BallPoint").gameObject.AddComponent<OnCollisionObjDAct> ().messageObj = message;
			break;
		}
	}

	/// <summary>A buzzer's body with its collider, then its green, orange and indicator objects.</summary>
	static GameObject[] Buzzer (string name, float x)
	{
		GameObject go = Obj (name, x, -3, null);
		go.AddComponent<BoxCollider2D> ();
		GameObject green = Obj (name + "Green", 0, 0, go);
		green.SetActive (false);
		return new GameObject[] { go, green, Obj (name + "Orange", 0, 0, go), Obj (name + "Indicator", 0, 1, go) };
	}

	static void RegisterElementAssets ()
	{
		Host.AddAsset ("bubble", delegate {
			GameObject bubble = new GameObject ("bubble");
			bubble.AddComponent<AirEffect> ();
			bubble.AddComponent<CircleCollider2D> ().isTrigger = true;
			return bubble;
		});
		Host.AddAsset ("dot", delegate {
			GameObject dot = new GameObject ("dot");
			dot.AddComponent<ForwardDots> ();
			dot.AddComponent<BoxCollider2D> ();
			return dot;
		});
		for (int i = 1; i <= 4; i++) {
			string name = "BalloonS" + i;
			Host.AddAsset (name, delegate {
				GameObject balloon = new GameObject (name);
				balloon.AddComponent<SpriteRenderer> ().sprite = Art<Sprite> (name);
				balloon.AddComponent<BalloonDestroyer> ();
				balloon.AddComponent<CircleCollider2D> ();
				return balloon;
			});
		}
		foreach (string pipe in new string[] { "pipeA", "pipeB" }) {
			string name = pipe;
			Host.AddAsset (name, delegate {
				return new GameObject (name);
			});
		}
	}
}
