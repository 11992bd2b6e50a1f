/*
 * Runs the in-game GUI: it sizes textures and text to the screen and sets the ball count for the
 * level stored in PlayerPrefs "Level". It also keeps the score in PlayerPrefs "Score" and loads
 * the pause, failure and completion pages from Resources. DeductBall counts balls down and starts
 * LevelFailed at zero. LevelCompelete shows the Goal page, then the LevelUp page three seconds
 * later. On level 1, the static globalStop is set while the help overlay shows.
 */
using UnityEngine;
using System.Collections;
public class GameManager : MonoBehaviour {
	public GUITexture pauseBtn;
	public GUITexture ballcount;
	public GUITexture ballPanel;
	public GUITexture inGamePanel;
	public GUIText ballCountText;
	public GUIText scoreCount;
	public GUIText levelCount;
	public GUITexture levelT;
	public GUITexture scoreT;
	public GUIText levelText;
	public GUIText ballText;
	public GUIText scoreText;
	public static bool globalStop;
	public int noOfBallToThrough;
	/// <summary>
	/// GUITexture positions are in viewport space, where 0 to 1 spans the screen; ShowPausePage
	/// multiplies this by 20, giving (-0.32, 17.2, 40), which is off screen.
	/// </summary>
	Vector3 pausePos = new Vector3 (-0.016f,0.86f,2f);
	private float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;
	/// <summary>
	/// Set once a failure or level-up page is shown, and then blocks the pause page; nothing in
	/// this class clears it.
	/// </summary>
	private bool isPageShowing;

	void HideGUIStuff(){
		pauseBtn.gameObject.SetActive(false);
		ballPanel.gameObject.SetActive(false);
		ballText.gameObject.SetActive(false);
		ballCountText.gameObject.SetActive(false);
		scoreCount.gameObject.SetActive(false);
		levelCount.gameObject.SetActive(false);
		levelText.gameObject.SetActive(false);
		scoreText.gameObject.SetActive(false);
		levelT.gameObject.SetActive(false);
		scoreT.gameObject.SetActive(false);
		scoreT.gameObject.SetActive(false);
		ballcount.gameObject.SetActive(false);
	}
	void Start () {
		// Hides the banner ad and requests a full-screen ad, but only if the ad caller object is
		// in the scene.
		Call7seasGoogleAd ("B", "Hide");
		Call7seasGoogleAd ("F", "Request");
		// The score is reset to zero at the start of every level.
		PlayerPrefs.SetInt ("Score", 0);
		// Font sizes follow screen width; at 1280 wide, the larger texts get 40 and the score and
		// level counts get 25.
		ballCountText.fontSize = Screen.width / 32;
		scoreCount.fontSize = Screen.width / 50;
		levelCount.fontSize = Screen.width /50;
		levelText.fontSize = Screen.width / 32;
		ballText.fontSize = Screen.width / 32;
		scoreText.fontSize = Screen.width / 32;
		ballCountText.anchor = TextAnchor.LowerCenter;
		ballCountText.alignment = TextAlignment.Center;
		ballCountText.transform.position = new Vector3 (0.9560f,0.895f , 3);

		GuiTextureSizer(inGamePanel , GUIPageWidth , 66);
		GuiTextureSizer(pauseBtn , 156 , 132);

		//Ballcount
		GuiTextureSizer(ballcount , 98.4f , 98.4f);
		GuiTextureSizer(ballPanel , 364.80002f , 120.00001f);

		//levelT
		GuiTextureSizer (levelT, 102.00001f, 24.0f);
		GuiTextureSizer (scoreT, 102.00001f, 24.0f);

		pauseBtn.transform.position = pausePos;

		// Must run before the next lines, which display noOfBallToThrough.
		SetNoOfBalls ();
		scoreCount.text = ""+0;
		ballCountText.text = "" + noOfBallToThrough;
		CheckModes ();
		levelCount.text = "" + PlayerPrefs.GetInt ("Level");
		if (PlayerPrefs.GetInt ("Level") == 1) {
			globalStop = true;
			Instantiate (Resources.Load ("HelpInGame"));
		}
	}

	void Call7seasGoogleAd(string type, string callTo)
	{
		if(GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type, callTo);
		}
	}
	void SetNoOfBalls() {
		// Levels below 10 get 14 balls, level 10 gets 6, levels 11 to 19 get 10, and levels 20 to
		// 60 get 6; above 60 the inspector value stays.
		if (PlayerPrefs.GetInt ("Level") < 10) {
			noOfBallToThrough = 14;
		} else if (PlayerPrefs.GetInt ("Level") < 11) {
			noOfBallToThrough = 6;
		} else if (PlayerPrefs.GetInt ("Level") < 20) {
			noOfBallToThrough = 10;
		} else if (PlayerPrefs.GetInt ("Level") < 30) {
			noOfBallToThrough = 6;
		} else if (PlayerPrefs.GetInt ("Level") < 40) {
			noOfBallToThrough = 6;
		} else if (PlayerPrefs.GetInt ("Level") <= 60) {
			noOfBallToThrough = 6;
		
		}
		}
	public void CheckScore() {
		scoreCount.text = "" + PlayerPrefs.GetInt ("Score");
	}
	void CheckModes() {
		// Levels up to 20 set mode 1; 21 to 40 set mode 2 and store the string "false" under
		// isMode2Lock; 41 to 80 set mode 3. Above 80 nothing is written.
		if (PlayerPrefs.GetInt ("Level") <= 20) {
			PlayerPrefs.SetInt ("ModeNo", 1);
		} else if (PlayerPrefs.GetInt ("Level") <= 40) {
			PlayerPrefs.SetString ("isMode2Lock", "false");
			PlayerPrefs.SetInt ("ModeNo", 2);
		} else if (PlayerPrefs.GetInt ("Level") <= 80) {
			PlayerPrefs.SetString ("isMode3Lock", "false");
			PlayerPrefs.SetInt ("ModeNo", 3);
		}
	}
	public void DeductBall() {
		noOfBallToThrough = noOfBallToThrough - 1;
		ballCountText.text = "" + noOfBallToThrough;
		// Only an exact hit on zero starts the failure; any further calls go below zero without
		// starting it again.
		if (noOfBallToThrough == 0) {
			StartCoroutine (LevelFailed (0.25f));
		}
	}
	public void SetScore(int val) {
		// Read, add and write back; the display is then refreshed from the stored value.
		PlayerPrefs.SetInt("Score" , PlayerPrefs.GetInt("Score")+val);
		CheckScore ();
	}
	void Update () {
		ButtonClick ();
	}

	void OnApplicationPause (bool ispaused)
	{
		// Unity calls this both on pausing and on resuming, and the flag is ignored, so either one
		// opens the pause page.
		ShowPausePage();
	}
	void ButtonClick() {
		// && binds tighter than ||, so Escape alone opens the pause page, while a click must land
		// inside the pause button on the press frame.
		if (pauseBtn.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) || Input.GetKeyDown(KeyCode.Escape)) {
			ShowPausePage();
		}
	}

	public void ShowPausePage() {
		// Instantiate names the copy "PausePage(Clone)", so this prevents duplicates; the pause
		// button is then moved off screen.
		if (GameObject.Find ("PausePage(Clone)") == null && isPageShowing == false) {
			Instantiate (Resources.Load ("PausePage"));
			pauseBtn.transform.position = pausePos*20;

		} 
	}

	public void HidePausePage() {
		pauseBtn.transform.position = pausePos;
	}
	public IEnumerator LevelFailed(float val) {
		yield return new WaitForSeconds(val);
		// The name check keeps repeated calls from stacking failure pages; the fail clip plays at
		// the main camera's position.
		if (GameObject.Find ("LevelFailed(Clone)") == null) {
			Call7seasGoogleAd ("B", "Hide");
			AudioSource.PlayClipAtPoint(Resources.Load("fail") as AudioClip , GameObject.FindWithTag ("MainCamera").transform.position);
			Instantiate (Resources.Load ("LevelFailed"));
			isPageShowing = true;
			HideGUIStuff();
		}
	}
	public IEnumerator LevelCompelete(float val) {
		
		// The Goal page appears at once; the LevelUp page follows after three seconds of scaled
		// time. The GUI is hidden even if LevelUp already exists.
		if (GameObject.Find ("Goal(Clone)") == null) {
			AudioSource.PlayClipAtPoint(Resources.Load("bggoal") as AudioClip , GameObject.FindWithTag ("MainCamera").transform.position);
			Instantiate (Resources.Load ("Goal"));
		}
		yield return new WaitForSeconds(3f);
		Call7seasGoogleAd ("B", "Hide");
		if (GameObject.Find ("LevelUp(Clone)") == null) {
			AudioSource.PlayClipAtPoint(Resources.Load("levelcompleteBg") as AudioClip , GameObject.FindWithTag ("MainCamera").transform.position);
			Instantiate (Resources.Load ("LevelUp"));
			isPageShowing = true;
		}
		HideGUIStuff();
	}
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight) {
		GUITextureName.pixelInset=new Rect(0,0,Screen.width*(GUITextureWidth/this.GUIPageWidth),Screen.height*(GUITextureHeight/this.GUIPageHeight));
	}
}
