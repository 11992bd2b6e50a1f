/*
 * Moves the camera along x to follow either the object tagged BallPoint or the object tagged
 * SoccerBall, within the minBoundery and maxBoundery fields. For three seconds after Start the
 * static isStart stays false and the camera eases toward the ball point. After that it snaps
 * beside the ball point, or eases after the ball and shows an indicator camera while the ball is
 * above y 8. FollowBall and FollowPlayer switch the target, and CheckBoundary clamps the camera.
 * On wake it also attaches the in-game audio object to the main camera.
 */
using UnityEngine;
using System.Collections;

public class CameraManager : MonoBehaviour {
	public GameObject arrowCam;

	//soccer Debug
	public GameObject BallPoint;
	public Transform targetObj;
	public float maxBoundery;
	public float minBoundery;
	/// <summary>
	/// Static, so it is shared by every CameraManager and can be read without a reference;
	/// StartTheGame sets it to true.
	/// </summary>
	public static bool isStart = false;
	/// <summary>
	/// Scales the 5-unit lead only during the opening ease; for example, -1 puts the target 5 units
	/// left of the ball point instead of right.
	/// </summary>
	public float minusVal = 1;
	int typeOfFollow;
	private float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;
	Vector3 playAreaLength;

	void Awake(){
		// Awake runs before Start, so the camera begins at the right-hand boundary before any
		// following happens.
		transform.position = new Vector3(maxBoundery , transform.position.y, transform.position.z);
		//Arrow Cam set
		if(arrowCam==null)
		arrowCam = Instantiate(Resources.Load("indicatorCam")) as GameObject;
		arrowCam.SetActive(false);
		LoadSoundBg();
	}

	void LoadSoundBg(){
		// Instantiate appends "(Clone)" to the name, so this finds a copy made earlier. In both
		// branches the audio object is moved onto the main camera and parented to it, so it
		// travels with the camera.
		if(GameObject.Find("InGameAudio(Clone)") ==null){
			GameObject GameAudio = Instantiate(Resources.Load("InGameAudio")) as GameObject;
			GameAudio.transform.position = Camera.main.transform.position;
			GameAudio.transform.parent = Camera.main.transform;
		}else{
			GameObject GameAudio = GameObject.Find("InGameAudio(Clone)");
			GameAudio.transform.position = Camera.main.transform.position;
			GameAudio.transform.parent = Camera.main.transform;
		}
	}

	void AdjustArrowPos(){
		arrowCam.transform.position = new Vector3 (arrowCam.transform.position.x,arrowCam.transform.position.y + ResolutionManager.arrowYpos,-2.53f);
	}

	void Start () {
		playAreaLength = new Vector3 (minBoundery , transform.position.y, transform.position.z);
		FindBallPoint ();
		isStart = false;
		StartCoroutine (StartTheGame ());
		CheckResolution ();
	}

	void CheckResolution () 
	{
		// A new ResolutionManager is added to this object each time Start runs.
		transform.gameObject.AddComponent <ResolutionManager>();
	}

	//Check the BallPoint
	void FindBallPoint(){
		arrowCam.SetActive(false);
		if(GameObject.FindWithTag ("BallPoint")){
			targetObj = GameObject.FindWithTag ("BallPoint").transform;
		}
	}

	void Update(){
		FollowStuff ();
	}


	public bool isInBounder(GameObject gameObj){
		// Equal bounds switch the check off, so every object counts as inside.
		if(maxBoundery == minBoundery)
			return true;

		// Both ends are inclusive; with min -10 and max 20, x = 20 is inside and x = 20.1 is not.
		if(gameObj.transform.position.x <= maxBoundery){
		if(gameObj.transform.position.x >= minBoundery){
				return true;
			}
		}
		return false;
	}

	//Is in Boundary for Shot
	public bool isInBounderForShot(){
		if(maxBoundery == minBoundery)
			return true;

		// This tests the camera's own x, not a target, with a strict 1-unit margin; with min -10
		// and max 20 it passes only for x between -9 and 19, exclusive.
		if(transform.position.x < maxBoundery-1){
			if(transform.position.x > minBoundery +1){
				return true;
			}
		}
		Debug.Log("NOt In Boundary");
		return false;
	}
	
	//Start The Game
	IEnumerator StartTheGame(){
		// Waits in scaled time, so a time scale of 0 holds isStart false.
		yield return new WaitForSeconds(3f);
		isStart = true;
	}

	//Move stuff
	void FollowStuff(){
		// isStart is cleared when each level's camera starts, and StartTheGame sets it 3 seconds later.
		if(isStart == false){
		if(targetObj){
			Vector3 target = new Vector3(targetObj.position.x + (5 * minusVal) ,transform.position.y ,transform.position.z);
			// Lerp by deltaTime × 0.85 closes a fixed fraction of the gap each frame; at 60 fps
			// that is about 1.4% per frame, so the camera slows as it nears the target.
			transform.position = Vector3.Lerp(transform.position , target,Time.deltaTime * 0.85f);
			}
		}else{
		//Chase the ball and ballpoint
			if (targetObj) {
				// Needs the ball point's parent to have children named MyPlayer1 and MyPlayer2
				// with MyPlayerSoccer components; FindChild gives null otherwise and the chain
				// fails.
				if (targetObj.tag == "BallPoint" && targetObj.transform.parent.transform.FindChild ("MyPlayer1").gameObject.activeInHierarchy && (targetObj.transform.parent.transform.FindChild ("MyPlayer1").gameObject.GetComponent<MyPlayerSoccer> ().shouldNotAdjust == false)) {
					Vector3 target = new Vector3 (targetObj.position.x + 5, transform.position.y, transform.position.z);
					transform.position = target;
				}
				// This check runs after the MyPlayer1 one, so if both players qualify the camera
				// ends 5 units left of the ball point.
				if (targetObj.tag == "BallPoint" && targetObj.transform.parent.transform.FindChild ("MyPlayer2").gameObject.activeInHierarchy && (targetObj.transform.parent.transform.FindChild ("MyPlayer2").gameObject.GetComponent<MyPlayerSoccer> ().shouldNotAdjust == false)) {
					Vector3 target = new Vector3 (targetObj.position.x - 5, transform.position.y, transform.position.z);
					transform.position = target;
				}
				if (targetObj.tag == "SoccerBall" && isInBounder (targetObj.gameObject)) {
					// The lead comes from the ball's SoccerBallMan.followVal, and the rate of 2 ×
					// deltaTime is faster than the opening ease.
					Vector3 target = new Vector3 (targetObj.position.x + targetObj.GetComponent<SoccerBallMan> ().followVal, 
							    transform.position.y, transform.position.z);
					transform.position = Vector3.Lerp (transform.position, target, Time.deltaTime * 2);
					// Above y 8 the indicator camera is moved to the ball's x at the fixed z of
					// -2.53.
					if (targetObj.transform.position.y > 8) {
						arrowCam.SetActive (true);
						arrowCam.transform.position = new Vector3 (targetObj.transform.position.x, arrowCam.transform.position.y, -2.53f);
					} else {
						arrowCam.SetActive (false);
					}
				}

			}
		}
	}

	//FollowBall
	public void FollowBall(){
		typeOfFollow = 1;
		FindSoccerBall ();
	}


	//Find Soccer Ball
	void FindSoccerBall(){
		if(GameObject.FindWithTag ("SoccerBall")){
			targetObj = GameObject.FindWithTag ("SoccerBall").transform;
		}
	}


	//Check Boundary
	public void CheckBoundary(){
			// Clamps the camera's x into the boundaries; only x is changed.
			if(transform.position.x <= minBoundery){
				transform.position = new Vector3 (minBoundery,transform.position.y,transform.position.z);
			}
			if(transform.position.x >= maxBoundery){
				transform.position = new Vector3 (maxBoundery,transform.position.y,transform.position.z);
			}
	}



	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight) {
		// Scales a size given for a 1280×800 layout to the current screen; on 1920×1080, 156×132
		// becomes 234×178.2 pixels.
		GUITextureName.pixelInset=new Rect(0,0,Screen.width*(GUITextureWidth/this.GUIPageWidth),Screen.height*(GUITextureHeight/this.GUIPageHeight));
	}

	//Force Follow Player
	public void FollowPlayer() {
		// FindBallPoint also hides the indicator camera when switching back to the ball point.
		typeOfFollow = 0;
		FindBallPoint ();
	}


}
