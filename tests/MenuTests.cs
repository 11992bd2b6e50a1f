// The menus, mode and level selection, and the menus' service calls, through the example player.
using UnityEngine;
using Xunit;

/// <summary>
/// Walks through the menu scenes: the main menu, mode and level selection, loading, help and exit
/// pages, and the service calls they print. Each test starts a scene, clicks named objects or
/// presses keys, and reads the printed scene, ad and quit lines. It also reads PlayerPrefs keys
/// such as ModeNo, Level, IsSound and the lock flags, and sprite, texture or material names.
/// </summary>
public class MenuTests : PlayerTest
{
	[Fact]
	public void PlayGoesToModeSelectionAndTheMusicIsKept ()
	{
		Start ("MenuPage");
		Run ("wait 2");
		GameObject music = Obj ("MenuBgSound(Clone)");
		Assert.Contains ("scene ModeSelection", Run ("click play", "wait 2"));
		// The music object that was there before the change is the same one after it.
		Assert.True (Obj ("MenuBgSound(Clone)") == music);
	}

	[Theory]
	[InlineData ("click help", "HelpPage")]
	[InlineData ("click about", "AboutPage")]
	[InlineData ("click quit", "ExitPage")]
	[InlineData ("key Escape", "ExitPage")]
	public void MenuButtonsLoadTheirPages (string command, string scene)
	{
		Start ("MenuPage");
		Assert.Contains ("scene " + scene, Run (command, "wait 2"));
	}

	[Fact]
	public void AButtonGlowsWhilePressed ()
	{
		Start ("MenuPage");
		Run ("wait 0.1");
		// Holding the button down over play swaps in its glow sprite. Releasing and one frame
		// restore the plain sprite.
		Press (640, 480);
		Assert.Equal ("playGlow", Obj ("play").GetComponent<SpriteRenderer> ().sprite.name);
		Host.Release ();
		player.Frames (1);
		Assert.Equal ("play", Obj ("play").GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void TheSoundIconSwitchesTheSoundAndTheLeaderboardIsAskedFor ()
	{
		Start ("MenuPage");
		Run ("wait 2");
		Assert.Equal (0.01f, Obj ("soundGui").transform.position.x, 3);
		Assert.Equal (0.15f, Obj ("leaderboard").transform.position.x, 3);
		Run ("click soundGui");
		Assert.Equal ("OFF", PlayerPrefs.GetString ("IsSound"));
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal ("soundOff", Obj ("soundGui").GetComponent<GUITexture> ().texture.name);
		Run ("click soundGui");
		Assert.Equal ("ON", PlayerPrefs.GetString ("IsSound"));
		Assert.Equal (1, AudioListener.volume);
		// The leaderboard click prints a request to the game service.
		Assert.Contains ("ad Call7seasGPSService ShowLead", Run ("click leaderboard"));
	}

	[Fact]
	public void ModeOneLoadsLevelSelection ()
	{
		Start ("ModeSelection");
		Assert.Contains ("scene LevelSelection", Run ("click level_1", "wait 1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ModeNo"));
	}

	[Fact]
	public void ALockedModeLightsItsLockAndAnOpenOneLoads ()
	{
		Start ("ModeSelection");
		Run ("wait 0.1");
		// The press lands on lock2, which glows while held. Releasing loads nothing because mode 2
		// is locked.
		Press (640, 400);
		Assert.Equal ("lockGlow", Obj ("lock2").GetComponent<Renderer> ().material.name);
		Host.Release ();
		Assert.DoesNotContain ("scene", Run ("wait 1"));
		Assert.Equal ("lock", Obj ("lock2").GetComponent<Renderer> ().material.name);

		Start ("ModeSelection");
		// The unlock is written after Start but before the first frame, and that is early enough
		// to hide lock3.
		PlayerPrefs.SetString ("isMode3Lock", "false");
		Run ("wait 0.1");
		Assert.False (Shown ("lock3"));
		Assert.Contains ("scene LevelSelection", Run ("click level_3", "wait 1"));
		Assert.Equal (3, PlayerPrefs.GetInt ("ModeNo"));
	}

	[Fact]
	public void AScrollWithinTheClickCancelsItAndMovesTheCamera ()
	{
		Start ("ModeSelection");
		// With the camera set to (0,1), a scroll of -100 right after the click cancels it, prints
		// the message and moves the camera to x 1.046. Its y stays 1.
		Camera.main.transform.position = new Vector3 (0, 1, -10);
		string printed = Run ("click level_1", "scroll -100", "wait 1");
		Assert.Contains ("Should Not Click", printed);
		Assert.DoesNotContain ("scene", printed);
		Assert.Equal (1.046f, Camera.main.transform.position.x, 3);
		Assert.Equal (1, Camera.main.transform.position.y);
	}

	[Theory]
	[InlineData ("ModeSelection", "click back", "MenuPage")]
	[InlineData ("ModeSelection", "key Escape", "MenuPage")]
	[InlineData ("LevelSelection", "click back", "ModeSelection")]
	[InlineData ("LevelSelection", "key Escape", "ModeSelection")]
	public void BackAndEscapeGoBack (string scene, string command, string back)
	{
		Start (scene);
		Assert.Contains ("scene " + back, Run (command, "wait 0.5"));
	}

	[Fact]
	public void AnOpenLevelLoadsAndALockedOneDoesNothing ()
	{
		Start ("LevelSelection");
		Run ("wait 0.1");
		Assert.True (Shown ("Lock3"));
		// In mode 1, level 3 starts locked and is drawn with the locked sprite.
		Assert.Equal ("lockedLevel", Obj ("3").GetComponent<SpriteRenderer> ().sprite.name);
		string printed = Run ("click 3", "wait 1");
		Assert.Contains ("Its Lock", printed);
		Assert.DoesNotContain ("scene", printed);
		Assert.Contains ("scene Level1", Run ("click 1", "wait 1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level"));
	}

	[Theory]
	[InlineData (2, 20)]
	[InlineData (3, 40)]
	public void LevelLocksAndNumbersFollowTheMode (int mode, int offset)
	{
		// Modes 2 and 3 shift the buttons by 20 and 40. In mode 2, unlocking M2L23 frees button 3,
		// which loads Level23 and saves 23. Button 1 is open, while buttons 2 and 4 stay locked.
		Start ("LevelSelection");
		PlayerPrefs.SetInt ("ModeNo", mode);
		PlayerPrefs.SetString ("IsLevelLockM" + mode + "L" + (offset + 3), "false");
		Run ("wait 0.1");
		Assert.False (Shown ("Lock1") || Shown ("Lock3"));
		Assert.True (Shown ("Lock2") && Shown ("Lock4"));
		Assert.Contains ("scene Level" + (offset + 3), Run ("click 3", "wait 1"));
		Assert.Equal (offset + 3, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void TheLoadingScreenShowsDotsThenLoadsTheLevel ()
	{
		Start ("LoadingLevel");
		// The level is written after Start, and the loader reads it when it goes on to load the
		// level.
		PlayerPrefs.SetInt ("Level", 5);
		Run ("wait 0.3");
		Assert.StartsWith ("..", Obj ("dotText").GetComponent<GUIText> ().text);
		Assert.Contains ("scene Level5", Run ("wait 3.5"));
	}

	[Fact]
	public void HelpPagesTurnWithinOneToFiveAndGoBackToTheMenu ()
	{
		Start ("HelpPage");
		Run ("wait 0.1", "click forward");
		Assert.True (Shown ("page2") && !Shown ("page1"));
		// Back from page1 stays on page1. Six forwards from there stop at page5, and the forward
		// texture stays plain.
		Run ("click back", "click back");
		Assert.True (Shown ("page1") && !Shown ("page2"));
		for (int i = 0; i < 6; i++)
			Run ("click forward");
		Assert.True (Shown ("page5"));
		Assert.Equal ("forward", Obj ("forward").GetComponent<GUITexture> ().texture.name);
		Assert.Contains ("scene MenuPage", Run ("click backtoMenu", "wait 0.1"));
	}

	[Fact]
	public void TheExitPageGoesBackOrQuits ()
	{
		Start ("ExitPage");
		Assert.Contains ("scene MenuPage", Run ("wait 0.1", "click Nogui", "wait 0.1"));
		// The exit page is loaded again, since "No" left it. "Yes" then prints quit and ends the
		// player.
		Host.LoadScene ("ExitPage");
		Assert.False (player.Ended);
		Assert.Contains ("quit", Run ("wait 0.1", "click yesGUi"));
		Assert.True (player.Ended);
	}

	[Fact]
	public void EveryMenuCallReachesTheServices ()
	{
		Start ("MenuPage");
		// Banner calls come on the menu and on mode selection. Picking mode 1 adds a display call,
		// and the loading scene requests the next ad.
		Assert.Contains ("ad Call7seasGoogleAd B Show", Run ("wait 0.1"));
		Assert.Contains ("ad Call7seasGoogleAd B Show", Run ("click play", "wait 2"));
		string printed = Run ("click level_1", "wait 1.5");
		Assert.Contains ("ad Call7seasGoogleAd B Show", printed);
		Assert.Contains ("ad Call7seasGoogleAd F ShowD", printed);
		Host.LoadScene ("LoadingLevel");
		Assert.Contains ("ad Call7seasGoogleAd F Request", Run ("wait 0.1"));
	}
}
