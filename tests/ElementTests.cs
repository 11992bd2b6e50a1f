// The level elements of Level2 to Level7, through the example player.
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the level elements of Level2 to Level7 and checks what each one does: buzzers, the
/// opener, bubbles, dots, spawners, crates, switches, the rope, the snowman and the movers. Most
/// tests call Play to get a ball in play, then send touch, wait and look commands through Run.
/// Objects are read by path with Obj and Shown, or by name prefix with Count and Newest. Ball is
/// looked up by tag on every access, so no test holds a reference to a ball that has since gone.
/// </summary>
public class ElementTests : PlayerTest
{
	static GameObject Ball {
		get { return GameObject.FindWithTag ("SoccerBall"); }
	}

	/// <summary>
	/// Returns the last match in Host.ActiveObjects order, or null when nothing matches.
	/// </summary>
	static GameObject Newest (string name)
	{
		GameObject found = null;
		// Matching is by prefix, so a name that merely begins with the given text also counts.
		foreach (GameObject go in Host.ActiveObjects ())
			if (go.name.StartsWith (name))
				found = go;
		return found;
	}

	/// <summary>
	/// Counts by the same prefix rule as Newest, so "BalloonS" takes in every name that begins with
	/// it.
	/// </summary>
	static int Count (string name)
	{
		int count = 0;
		foreach (GameObject go in Host.ActiveObjects ())
			if (go.name.StartsWith (name))
				count++;
		return count;
	}

	void Play (int level)
	{
		// Makes the same throw as LevelTests.Throw: it waits out the 3.5 s opening, drags from
		// (640,400) to (440,300), then runs 0.4 s more.
		Start ("Level" + level);
		Run ("wait 3.5", "drag 640 400 440 300", "wait 0.4");
	}

	[Fact]
	public void ABuzzerStartsTheGateAndPendulumAndSwapsTheKickerOnce ()
	{
		Play (2);
		Run ("touch Buzzer", "wait 0.3");
		Assert.True (Obj ("Gate").GetComponent<Animator> ().enabled && Obj ("Pendulum").GetComponent<PendulumHalf> ().enabled);
		Assert.True (Shown ("Bridge") && Shown ("BuzzerGreen"));
		Assert.False (Shown ("BuzzerOrange") || Shown ("BuzzerIndicator"));
		// The touched buzzer's collider is expected to shrink to a height of 0.25, compared to
		// three decimals.
		Assert.Equal (0.25f, Obj ("Buzzer").GetComponent<BoxCollider2D> ().size.y, 3);
		Assert.True (Shown ("Team1/MyPlayer1"));
		Run ("wait 0.4");
		// About 0.7 s after the touch, the kicker shown has switched from MyPlayer1 to MyPlayer2.
		Assert.True (Shown ("Team1/MyPlayer2") && !Shown ("Team1/MyPlayer1"));
		Run ("wait 1");
		Assert.True (Obj ("Pendulum").transform.eulerAngles.z > 20);
		// A second touch must not switch back, which is the "once" in the test name.
		Run ("touch Buzzer", "wait 1");
		Assert.True (Shown ("Team1/MyPlayer2"));

		Run ("touch StopBuzzer", "wait 0.3");
		Assert.False (Obj ("Gate").GetComponent<Animator> ().enabled || Obj ("Pendulum").GetComponent<PendulumHalf> ().enabled);
		// The angle is read before and after a second of waiting. Equal values show that the stop
		// buzzer froze the pendulum.
		float angle = Obj ("Pendulum").transform.eulerAngles.z;
		Run ("wait 1");
		Assert.Equal (angle, Obj ("Pendulum").transform.eulerAngles.z);
		Assert.True (Shown ("StopBuzzerGreen") && Shown ("Team1/MyPlayer2"));
	}

	[Fact]
	public void AnOpenerBuzzerTakesOnlyTheButtonOpener ()
	{
		Play (2);
		// Touching the buzzer alone prints nothing and leaves it orange. It turns green only when
		// touched together with ButtonOpener.
		Assert.DoesNotContain ("Its Executed", Run ("touch OpenerBuzzer", "wait 0.5"));
		Assert.False (Shown ("OpenerBuzzerGreen"));
		Run ("touch ButtonOpener OpenerBuzzer", "wait 0.5");
		Assert.True (Shown ("OpenerBuzzerGreen"));
		Rigidbody2D opener = Obj ("ButtonOpener").GetComponent<Rigidbody2D> ();
		// A downward velocity is set by hand so the touch can show it being cut to zero.
		opener.velocity = new Vector2 (0, -2);
		Run ("touch ButtonOpener Team1/MyPlayer1");
		Assert.Equal (0, opener.velocity.magnitude);
	}

	[Fact]
	public void BubblesComeDriftAndPushTheBall ()
	{
		Start ("Level3");
		Run ("wait 1.05");
		// At 1.05 s four bubbles are expected.
		Assert.Equal (4, Count ("bubble(Clone)"));
		GameObject bubble = Newest ("bubble(Clone)");
		float x = bubble.transform.position.x;
		Run ("wait 0.5");
		// In 0.5 s the bubble drifts 0.95 to 1.01 units to the right, roughly 2 units per second.
		Assert.InRange (bubble.transform.position.x - x, 0.95f, 1.01f);
		Run ("wait 2.5", "drag 640 400 440 300", "wait 0.4");
		float vx = Ball.GetComponent<Rigidbody2D> ().velocity.x;
		Host.Contact (Ball, Newest ("bubble(Clone)"));
		// Host.Contact puts the ball straight against a bubble. Its x velocity must rise by
		// exactly 0.4.
		Assert.Equal (vx + 0.4f, Ball.GetComponent<Rigidbody2D> ().velocity.x, 3);
	}

	[Fact]
	public void ADotCarriesTheBallAloneAndLetsItGo ()
	{
		Play (4);
		GameObject dot = Newest ("dot(Clone)");
		Host.Contact (Ball, dot);
		// On contact the dot takes the ball as its child and stops its horizontal motion.
		Assert.True (Ball.transform.parent == dot.transform);
		Assert.Equal (0, Ball.GetComponent<Rigidbody2D> ().velocity.x);
		Run ("touch dot(Clone)");
		Assert.True (Ball.transform.parent == dot.transform);
		float x = Ball.transform.position.x;
		Run ("wait 1");
		// Carried for one second, the ball moves 1.2 units in x, checked to two decimals.
		Assert.Equal (x + 1.2f, Ball.transform.position.x, 2);
		Run ("wait 3.5");
		// After 3.5 s more the dot is destroyed, the ball survives with no parent, and the static
		// touch flag is cleared.
		Assert.True (Ball && !Ball.transform.parent && !dot);
		Assert.False (DotSlider.alreadyTouch);
	}

	[Fact]
	public void SpawnersKeepSpawning ()
	{
		Start ("Level6");
		Run ("wait 3.1");
		Assert.Equal (2, Count ("iceBrick(Clone)"));
		// The pipe total counts both kinds and still reads three two seconds later.
		Assert.Equal (3, Count ("pipeA(Clone)") + Count ("pipeB(Clone)"));
		Run ("wait 2");
		Assert.Equal (3, Count ("pipeA(Clone)") + Count ("pipeB(Clone)"));

		Start ("Level5");
		Run ("wait 3.1");
		Assert.Equal (3, Count ("BalloonS"));
		GameObject balloon = Newest ("BalloonS");
		// The newest balloon is expected between x 4 and x 14.
		Assert.InRange (balloon.transform.position.x, 4, 14);
		Run ("touch " + balloon.name + " swords");
		// Touching it together with swords destroys it, so the reference compares false.
		Assert.False (balloon);
	}

	[Fact]
	public void TheBallBreaksCratesHitsSwitchesAndCutsTheRope ()
	{
		Play (7);
		Run ("touch Crate");
		// Touching the crate hides its sprite and shows Pieces, while the Crate object stays
		// active.
		Assert.True (Shown ("Pieces") && Shown ("Crate"));
		Assert.False (Obj ("Crate").GetComponent<SpriteRenderer> ().enabled);
		Run ("wait 0.3", "touch Switch");
		Assert.False (Shown ("Crate") || Shown ("Door"));
		Run ("touch Rope");
		Assert.False (Shown ("Rope") || Shown ("Bridge"));
		Run ("touch snowdoll Snowman", "wait 0.1");
		Assert.Equal ("snowman3", Obj ("Snowman").GetComponent<SpriteRenderer> ().sprite.name);
		// The sprite is cleared and the doll is moved by hand. Yet after 0.2 s the sprite is
		// snowman3 again, so it is set again, not only once.
		Obj ("Snowman").GetComponent<SpriteRenderer> ().sprite = null;
		Obj ("snowdoll").transform.position = new Vector3 (16, -2.5f, 0);
		Run ("wait 0.2");
		Assert.Equal ("snowman3", Obj ("Snowman").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Contains ("Found Some THing", Run ("touch Team2/MyPlayer1"));
		Assert.True (Shown ("TeamMessage"));
	}

	[Fact]
	public void MoversMoveAsTheirScriptsSay ()
	{
		Start ("Level6");
		Run ("wait 1");
		Assert.Equal (5, Obj ("Runner").transform.position.x, 1);
		Assert.Equal (-2, Obj ("Lift").transform.position.y, 1);
		// The newline after the seat's coordinates makes that match exact rather than a prefix.
		string look = Run ("look");
		Assert.Contains ("  Wheel at 11 1 rot 20", look);
		Assert.Contains ("  Wheel/Seat at 11.94 1.34" + System.Environment.NewLine, look);
		Run ("wait 1");
		Assert.InRange (Obj ("Swing").transform.eulerAngles.z, -1, 1);
		Assert.True (Obj ("Flag").GetComponent<Animation> ().isPlaying);

		Run ("wait 1.5", "drag 640 400 440 300", "wait 0.4");
		Rigidbody2D ball = Ball.GetComponent<Rigidbody2D> ();
		// A velocity of (3,1) set by hand should double to 6 in x on the speed pad.
		ball.velocity = new Vector2 (3, 1);
		Run ("touch SpeedPad");
		Assert.Equal (6, ball.velocity.x, 0);
		Rigidbody2D ghost = Obj ("Ghost").GetComponent<Rigidbody2D> ();
		ghost.velocity = new Vector2 (1, 0);
		Run ("touch Ghost Team1/MyPlayer1");
		// The ghost keeps its x velocity of 1 after touching the player.
		Assert.Equal (1, ghost.velocity.x);
	}
}
