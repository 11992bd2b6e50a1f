// Playing a level (Level3, and Level1 for the tutorial) through the example player.
using UnityEngine;
using Xunit;

/// <summary>
/// Plays Level3, and Level1 for the tutorial, and checks aiming, kicking, camera movement, bounce
/// scoring, passing, lost balls, goals, failure, pausing and sound. Most tests call Throw to get a
/// ball in play. They then use touch to put the ball against named objects and read the outcome
/// from printed lines, PlayerPrefs keys, GUIText values and GameManager fields. Ball and Game are
/// looked up on every access, so each check sees the current ball and manager.
/// </summary>
public class LevelTests : PlayerTest
{
	static GameObject Ball {
		get { return GameObject.FindWithTag ("SoccerBall"); }
	}

	static GameManager Game {
		get { return Object.FindObjectOfType<GameManager> (); }
	}

	static string Text (string name)
	{
		return Obj (name).GetComponent<GUIText> ().text;
	}

	/// <summary>Lays an object on the IgnoreRaycast layer over a button, nearer the camera.</summary>
	static void Cover (string button)
	{
		// Used before clicks on the level-up and fail pages. The tests still expect the scene to
		// change, so a collider on IgnoreRaycast in front of a button must not block its click.
		GameObject cover = new GameObject ("Cover");
		cover.layer = LayerMask.NameToLayer ("IgnoreRaycast");
		cover.AddComponent<BoxCollider> ();
		cover.transform.position = Obj (button).transform.position + new Vector3 (0, 0, -1);
	}

	string Throw ()
	{
		// Returns the printed lines so callers can look for the ballClip sound of a kick.
		return Run ("wait 3.5", "drag 640 400 440 300", "wait 0.4");
	}

	[Fact]
	public void TheTutorialHoldsPlayUntilItsPagesAreThrough ()
	{
		Start ("Level1");
		// While the tutorial pages are up, the throw plays no ballClip.
		Assert.DoesNotContain ("ballClip", Throw ());
		// Four forward clicks reach help5 with globalStop still set. The fifth closes the help and
		// clears the stop.
		for (int i = 0; i < 4; i++)
			Run ("click forwardGui");
		Assert.True (Shown ("help5") && GameManager.globalStop);
		Run ("click forwardGui", "wait 1");
		Assert.False (Shown ("HelpInGame(Clone)") || GameManager.globalStop);
		Assert.True (Obj ("message1").GetComponent<UnityEngine.UI.Image> ().fillAmount > 0.5f);
		Assert.Contains ("sound ballClip", Throw ());
	}

	[Fact]
	public void ADragAimsAndTheReleaseKicks ()
	{
		Start ("Level3");
		Run ("wait 3.5");
		Press (640, 400);
		// Ten one-frame steps of 20 left and 10 up end the held drag at (440,300).
		for (int i = 1; i <= 10; i++) {
			Host.MoveMouse (640 - 20 * i, 400 - 10 * i);
			player.Frames (1);
		}
		Transform point = Obj ("Team1/BallPoint").transform;
		int dots = 0;
		foreach (GameObject go in Host.ActiveObjects ())
			if (go.name == "TrajectoryPoint(Clone)" || go.name == "LastPoint")
				dots++;
		// The aiming dots are the TrajectoryPoint clones plus LastPoint, 60 in all.
		Assert.Equal (60, dots);
		Vector3 last = Obj ("LastPoint").transform.position;
		// The last dot lies more than 100 units right of BallPoint, on the side opposite the drag,
		// and at z 2.
		Assert.True (last.x > point.position.x + 100 && last.z == 2);
		Assert.True (Obj ("Team1/BallPoint/Arrow(Clone)").transform.localScale.x < 0);
		Host.Release ();
		string printed = Run ("wait 0.3");
		Assert.Contains ("sound ballClip", printed);
		Assert.Contains ("Completed", printed);
		Vector2 velocity = Ball.GetComponent<Rigidbody2D> ().velocity;
		Assert.True (velocity.x > 3 && velocity.y > 0);
		// After the kick, the camera is expected to move right with the ball.
		float before = Camera.main.transform.position.x;
		Run ("wait 0.5");
		Assert.True (Camera.main.transform.position.x > before);
	}

	[Fact]
	public void ADragFarToTheOtherSideTurnsTheKickerRound ()
	{
		Start ("Level3");
		Run ("wait 3.5");
		Press (640, 400);
		// Dragging right 26 px a frame to x 900 turns the kicker to MyPlayer2. Dragging back 52 px
		// a frame to x 380 turns it round again.
		for (int i = 1; i <= 10; i++) {
			Host.MoveMouse (640 + 26 * i, 400);
			player.Frames (1);
		}
		Assert.True (Shown ("Team1/MyPlayer2") && !Shown ("Team1/MyPlayer1"));
		player.Frames (30);
		for (int i = 1; i <= 10; i++) {
			Host.MoveMouse (900 - 52 * i, 400);
			player.Frames (1);
		}
		Assert.True (Shown ("Team1/MyPlayer1") && !Shown ("Team1/MyPlayer2"));
	}

	[Fact]
	public void TheCameraPansInThenFollowsThePlayerAndTheBall ()
	{
		Start ("Level3");
		Run ("wait 1");
		float x = Camera.main.transform.position.x;
		// At 1 s the camera is still panning somewhere between x 20 and x 7. By 3.5 s it rests at
		// x 7.
		Assert.True (x < 20 && x > 7);
		Run ("wait 2.5");
		Assert.Equal (7, Camera.main.transform.position.x, 3);
		Throw ();
		// Gravity and velocity are zeroed so the ball stays where it is put. At y 9 an indicator
		// shows at the ball's x, and at y 0 it is gone.
		Ball.GetComponent<Rigidbody2D> ().gravityScale = 0;
		Ball.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
		Ball.transform.position = new Vector3 (9, 9, 1);
		Run ("wait 0.1");
		Assert.True (Shown ("indicatorCam(Clone)"));
		Assert.Equal (9, GameObject.Find ("indicatorCam(Clone)").transform.position.x, 3);
		Ball.transform.position = new Vector3 (9, 0, 1);
		Run ("wait 0.1");
		Assert.False (Shown ("indicatorCam(Clone)"));
	}

	[Theory]
	[InlineData ("Level3", 1024, 768, 5.833f, 0.833f)]
	[InlineData ("Level3", 1280, 720, 5, 0)]
	[InlineData ("Level3", 2000, 1000, 5, 0)]
	[InlineData ("MenuPage", 1024, 768, 5.833f, 0)]
	[InlineData ("MenuPage", 2048, 1536, 6, 0)]
	[InlineData ("MenuPage", 854, 480, 5, 0)]
	public void NarrowScreensWidenTheCamera (string scene, int width, int height, float size, float y)
	{
		// The screen size is set from another scene before the loaded scene starts, so the camera
		// set-up sees the new size. The two 4:3 MenuPage cases give 5.833 and 6, so size does not
		// follow aspect ratio alone.
		Start ("AboutPage");
		Run ("screen " + width + " " + height);
		Host.LoadScene (scene);
		Run ("wait 0.1");
		Assert.Equal (size, Camera.main.orthographicSize, 3);
		Assert.Equal (y, Camera.main.transform.position.y, 3);
	}

	[Theory]
	[InlineData (2.9f, 0)]
	[InlineData (3, 100)]
	[InlineData (5, 125)]
	[InlineData (12.9f, 150)]
	[InlineData (13, 300)]
	public void EachBounceScoresBySpeed (float speed, int score)
	{
		// Speeds below 3 score 0, 3 scores 100, 5 scores 125, 12.9 scores 150 and 13 scores 300. A
		// second touch doubles the total, so every bounce adds its score.
		Start ("Level3");
		Throw ();
		Ball.GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed, 0);
		Run ("touch Wall");
		Assert.Equal ("" + score, Text ("scoreCount"));
		Run ("touch Wall");
		Assert.Equal ("" + 2 * score, Text ("scoreCount"));
	}

	[Fact]
	public void TheBallReachingTheOtherTeamPassesTheShot ()
	{
		Start ("Level3");
		Throw ();
		// Touching the player of one's own team only prints a refusal; the ball stays.
		Assert.Contains ("No You Cant Pass", Run ("touch Team1/MyPlayer1"));
		Assert.True (Ball);
		// After the pass and 7 s, the ball is gone, Team1's BallPoint is inactive and Team2 holds
		// the shot with 14 balls. FindChild is used because GameObject.Find skips inactive
		// objects.
		Assert.Contains ("This is To Pass the Ball", Run ("touch Team2/MyPlayer1", "wait 7"));
		Assert.False (Ball || Obj ("Team1").transform.FindChild ("BallPoint").gameObject.activeSelf);
		Assert.True (Shown ("Team2/BallPoint") && Shown ("Team2/MyPlayer2"));
		Assert.Equal ("14", Text ("ballCountText"));
		Assert.Equal (7, Camera.main.transform.position.x, 3);
		// The next kick drags to the right, toward x 840.
		Assert.Contains ("sound ballClip", Run ("drag 640 400 840 300", "wait 0.4"));
	}

	[Fact]
	public void ABallOutOfTheFieldOrTooLongInPlayIsLost ()
	{
		Start ("Level3");
		Throw ();
		// The blocker costs a ball within 0.6 s, taking the count from 14 to 13.
		Run ("touch AreaBlocker", "wait 0.6");
		Assert.False (Ball);
		Assert.Equal ("13", Text ("ballCountText"));
		// A ball still in play after 5.5 s exists; by 7 s it is lost too, leaving 12.
		Run ("drag 640 400 440 300", "wait 5.5");
		Assert.True (Ball);
		Run ("wait 1.5");
		Assert.False (Ball);
		Assert.Equal ("12", Text ("ballCountText"));
		Assert.Contains ("sound ballClip", Run ("drag 640 400 440 300", "wait 0.4"));
	}

	[Theory]
	[InlineData (9, 14)]
	[InlineData (10, 6)]
	[InlineData (19, 10)]
	[InlineData (20, 6)]
	public void TheBallCountDependsOnTheLevel (int level, int balls)
	{
		Start ("Level" + level);
		Run ("wait 0.1");
		// Levels 9, 10, 19 and 20 start with 14, 6, 10 and 6 balls.
		Assert.Equal ("" + balls, Text ("ballCountText"));
	}

	[Fact]
	public void TheNetScoresAGoalAndLevelsUp ()
	{
		Start ("Level3");
		Throw ();
		// A bounce at speed 5 scores 125 first, which the goal then shows and reports.
		Ball.GetComponent<Rigidbody2D> ().velocity = new Vector2 (5, 0);
		Run ("touch Wall");
		string printed = Run ("touch Net", "wait 3.2");
		Assert.Contains ("sound bggoal", printed);
		Assert.Contains ("ad Call7seasGPSPushScore Score 125", printed);
		Assert.True (Shown ("Goal(Clone)") && Shown ("LevelUp(Clone)"));
		Assert.Equal (": 125\n: 125", Obj ("score").GetComponent<TextMesh> ().text);
		// The goal saves level 4 as current and unlocks mode 1, level 4.
		Assert.Equal (4, PlayerPrefs.GetInt ("Level"));
		Assert.Equal ("false", PlayerPrefs.GetString ("IsLevelLockM1L4"));
		// Escape on the level-up page opens no pause page.
		Assert.DoesNotContain ("PausePage", Run ("key Escape", "look"));
		Assert.Contains ("scene Level4", Run ("click continueUp", "wait 0.3"));
	}

	[Theory]
	[InlineData ("retryUp", "Level3")]
	[InlineData ("levelUp", "LevelSelection")]
	public void TheLevelUpPageRetriesOrGoesToLevelSelection (string button, string scene)
	{
		Start ("Level3");
		Throw ();
		Run ("touch Net", "wait 3.2");
		Cover (button);
		Assert.Contains ("scene " + scene, Run ("click " + button, "wait 0.1"));
	}

	[Theory]
	[InlineData (19, "", "", "Level20")]
	[InlineData (20, "false", "", "ModeSelection")]
	[InlineData (40, "false", "false", "ModeSelection")]
	[InlineData (60, "false", "false", "ModeSelection")]
	public void LevelingUpPastAModeUnlocksItAndContinuesToModeSelection (int level, string mode2, string mode3, string next)
	{
		// Level 19 continues to Level20 and unlocks no mode. Level 20 unlocks mode 2, and levels
		// 40 and 60 unlock modes 2 and 3; these three continue to ModeSelection.
		Start ("Level" + level);
		Throw ();
		Run ("touch Net", "wait 3.2");
		Assert.Equal (mode2, PlayerPrefs.GetString ("isMode2Lock"));
		Assert.Equal (mode3, PlayerPrefs.GetString ("isMode3Lock"));
		Assert.Contains ("scene " + next, Run ("click continueUp", "wait 0.3"));
	}

	[Fact]
	public void TheRatingPromptComesEverySeventhLevelUp ()
	{
		Start ("Level3");
		// With the counter set to 5, the next level-up asks for no rating. The one after that
		// does, and resets the counter to 0.
		LevelUp.rateCount = 5;
		Throw ();
		Assert.DoesNotContain ("Call7seasRatePage", Run ("touch Net", "wait 5.5"));
		Run ("click retryUp", "wait 3.5");
		Assert.Contains ("ad Call7seasRatePage", Run ("drag 640 400 440 300", "wait 0.4", "touch Net", "wait 5.5"));
		Assert.Equal (0, LevelUp.rateCount);
	}

	[Fact]
	public void TheLastBallLostFailsTheLevel ()
	{
		Start ("Level3");
		Throw ();
		// Setting one ball left makes the next lost ball the last.
		Game.noOfBallToThrough = 1;
		string printed = Run ("touch AreaBlocker", "wait 1");
		Assert.Contains ("sound fail", printed);
		Assert.True (Shown ("LevelFailed(Clone)"));
		Assert.False (Shown ("pauseBtn"));
		// On the fail page, neither Escape nor going to the background opens the pause page.
		Assert.DoesNotContain ("PausePage", Run ("key Escape", "background", "look"));
		Assert.Contains ("ad Call7seasGoogleAd F Show", Run ("wait 1.5"));
		Assert.Contains ("scene Level3", Run ("click retryF", "wait 0.1"));
		// A failed level leaves the saved level at 3.
		Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
	}

	[Theory]
	[InlineData ("levelF", "LevelSelection")]
	[InlineData ("continueF", "Level3")]
	public void TheFailPageGoesOn (string button, string scene)
	{
		Start ("Level3");
		Throw ();
		Game.noOfBallToThrough = 1;
		Run ("touch AreaBlocker", "wait 1");
		Cover (button);
		Assert.Contains ("scene " + scene, Run ("click " + button, "wait 0.1"));
	}

	[Fact]
	public void FailureComesOnlyOnTheStepToNone ()
	{
		Start ("Level3");
		Throw ();
		// Starting from zero balls, a lost ball takes the count to -1 without the fail page, so
		// failure comes only on the step from one to none.
		Game.noOfBallToThrough = 0;
		Run ("touch AreaBlocker", "wait 1");
		Assert.Equal ("-1", Text ("ballCountText"));
		Assert.False (Shown ("LevelFailed(Clone)"));
	}

	[Theory]
	[InlineData ("click pauseBtn")]
	[InlineData ("key Escape")]
	[InlineData ("background")]
	public void PauseStopsTimeUntilContinue (string command)
	{
		Start ("Level3");
		// All three ways of pausing show PausePage, stop time, and move pauseBtn off the point
		// (50,750).
		Run ("wait 0.5", command);
		Assert.True (Shown ("PausePage(Clone)"));
		Assert.Equal (0, Time.timeScale);
		Assert.False (Obj ("pauseBtn").GetComponent<GUITexture> ().GetScreenRect ().Contains (new Vector3 (50, 750, 0)));
		// Five seconds of waiting while paused still leave CameraManager.isStart false.
		Run ("wait 5");
		Assert.False (CameraManager.isStart);
		Run ("click continuePause");
		Assert.False (Shown ("PausePage(Clone)"));
		Assert.Equal (1, Time.timeScale);
		Assert.True (Obj ("pauseBtn").GetComponent<GUITexture> ().GetScreenRect ().Contains (new Vector3 (50, 750, 0)));
		Assert.Contains ("PausePage", Run ("click pauseBtn", "look"));
	}

	[Theory]
	[InlineData ("retryPause", "Level3")]
	[InlineData ("levelPause", "LevelSelection")]
	public void ThePausePageRetriesOrGoesToLevelSelection (string button, string scene)
	{
		Start ("Level3");
		Run ("wait 0.5", "click pauseBtn");
		Assert.Contains ("scene " + scene, Run ("click " + button, "wait 0.1"));
		// Leaving through either button restores time scale 1.
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ThePausePageSwitchesTheSound ()
	{
		Start ("Level3");
		Run ("wait 0.5", "click pauseBtn", "click soundOnPause");
		Assert.Equal ("OFF", PlayerPrefs.GetString ("IsSound"));
		Assert.Equal ("soundOff", Obj ("soundOnPause").GetComponent<SpriteRenderer> ().sprite.name);
		Run ("click continuePause");
		// After continuing, the listener volume is 0, matching the saved OFF setting.
		Assert.Equal (0, AudioListener.volume);
	}
}
