/*
 * Drives a drag-to-kick shot. Once the trajectory dots exist and the game and camera are ready, a
 * mouse drag of more than 5 pixels creates a hidden ball. While the button is held, the drag
 * point's offset becomes a launch vector that turns this object, stretches and aims the arrow, and
 * lays out the predicted arc. Releasing the button launches the ball with a stronger version of
 * that vector, and timed coroutines later destroy it, deduct a ball from the GameManager and reset
 * state for the next shot. The side the arc lands on also decides which of the two player objects
 * is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BallSoccer : MonoBehaviour
{
 	public GameObject MyPlayerObj1;
	public GameObject MyPlayerObj2;
	public GameObject TrajectoryPointPrefeb;
	public GameObject BallPrefb;
	GameObject ball;
	bool isPressed;
	bool isBallThrown;
	/// <summary>
	/// Holds the numOfTrajectoryPoints dot instances built by StartTrijectroryPoints; index 0 is
	/// the arrow's aim target and the final dot is LastObj.
	/// </summary>
	List<GameObject> trajectoryPoints;
	public GameObject arrowDirection;
	/// <summary>
	/// Scales the drag offset into the preview velocity; GetForceFrom2 multiplies it by a further
	/// 3.55 for the real kick.
	/// </summary>
	float power = 25f;
	int numOfTrajectoryPoints = 60;
	GameManager GameM;
	/// <summary>
	/// Final trajectory dot; its x position decides the player switch in CheckRPointToSwitchPlayer.
	/// </summary>
	GameObject LastObj;
	/// <summary>
	/// True from the start of a build until RemoveTrijectoryPoints destroys the dots, so Update
	/// only rebuilds them when they are gone.
	/// </summary>
	bool isCreated;
	/// <summary>
	/// Input gate for Update; it is cleared while dots are built and during the pause after a
	/// player switch.
	/// </summary>
	bool startGame;
	public bool shouldSwitchByPass=true;
	public GameObject startPos;
	public GameObject dragObj;
	public Vector3 currentpos;
	private Transform target;
	Vector3 v_diff;
	float atan2;
	/// <summary>
	/// World position of the drag point when the drag began; every force vector is measured from
	/// it.
	/// </summary>
	Vector3 startPosition;
	GameObject[] currentPlayerObj = new GameObject[2];
	float camOrthsize;

	// Use this for initialization
	void Start ()
	{
		if (arrowDirection == null) {
			arrowDirection = Instantiate (Resources.Load ("Arrow")) as GameObject;
			arrowDirection.transform.parent = transform;
			arrowDirection.transform.localPosition = new Vector3 (0, 0, TrajectoryPointPrefeb.transform.position.z);
			arrowDirection.transform.localScale = new Vector3 (0, 1, 1);
		}
		camOrthsize = Camera.main.orthographicSize;
		if (startPos == null) {
			startPos = GameObject.Find ("DragPoint");
			dragObj = GameObject.Find ("DragPoint");
		}

		dragObj.transform.position = transform.position;
		GameM = GameObject.FindObjectOfType<GameManager> ();
		currentPlayerObj [0] = MyPlayerObj1;
		currentPlayerObj [1] = MyPlayerObj2;
		trajectoryPoints = new List<GameObject> ();
		StartCoroutine (StartTrijectroryPoints ());

	}

	void OnEnable ()
	{
		Debug.Log ("Me Enable");
		if (GetComponent<OnCollisionObjDAct> ()) {
			GetComponent<OnCollisionObjDAct> ().EnableMessage ();
			Debug.Log ("Found Some THing");
		}
	}

	public void SwitchToPos ()
	{
		// Only this toggle honours shouldSwitchByPass, while SwitchByBuzzer always toggles. If
		// neither player is active, the else branch shows the first one.
		if (shouldSwitchByPass) {
			if (MyPlayerObj1.activeInHierarchy) {
				MyPlayerObj1.gameObject.SetActive (false);
				MyPlayerObj2.gameObject.SetActive (true);
			} else {
				MyPlayerObj1.gameObject.SetActive (true);
				MyPlayerObj2.gameObject.SetActive (false);
			}
		}
	}

	public void SwitchByBuzzer ()
	{
		if (MyPlayerObj1.activeInHierarchy) {
			MyPlayerObj1.gameObject.SetActive (false);
			MyPlayerObj2.gameObject.SetActive (true);
		} else {
			MyPlayerObj1.gameObject.SetActive (true);
			MyPlayerObj2.gameObject.SetActive (false);
		}
	}

	public void RemoveTrijectoryPoints ()
	{
		// Expects the list to hold all numOfTrajectoryPoints entries. Clearing isCreated lets the
		// next drag in Update rebuild them.
		for (int i = 0; i < numOfTrajectoryPoints; i++) {
			Destroy (trajectoryPoints [i].gameObject);
		}
		trajectoryPoints.Clear ();
		isCreated = false;
	}

	IEnumerator StartTrijectroryPoints ()
	{
		// The loop has no yield, so every dot exists before this call returns; only startGame
		// waits the extra 0.01 s.
		isCreated = true;
		startGame = false;
		isPressed = isBallThrown = false;
		for (int i = 0; i < numOfTrajectoryPoints; i++) {

			GameObject dot = Instantiate (TrajectoryPointPrefeb);
			// The two dots nearest the ball stay in the list but hide their "plane" mesh.
			if (i == 0) {
				dot.transform.FindChild ("plane").GetComponent<MeshRenderer> ().enabled = false;
			}
			if (i == 1) {
				dot.transform.FindChild ("plane").GetComponent<MeshRenderer> ().enabled = false;
			}
			if (i >= numOfTrajectoryPoints - 1) {
				dot.name = "LastPoint";
				LastObj = dot.gameObject;
			}
			trajectoryPoints.Insert (i, dot);
		}
		yield return new WaitForSeconds (0.01f);
		startGame = true;
	}

	// Update is called once per frame
	void Update ()
	{
		// No input is read until the dots are ready, the game is not globally stopped and the
		// camera has started. After a throw, input is ignored until a reset clears isBallThrown.
		if (!startGame || GameManager.globalStop || !CameraManager.isStart)
			return;
		if (isBallThrown)
			return;
		if (Input.GetMouseButtonDown (0)) {
			// A press only counts while no object tagged SoccerBall exists in the scene.
			if (GameObject.FindWithTag ("SoccerBall") == null) {
				currentpos = Input.mousePosition;

				startPos = dragObj;
				startPosition = dragObj.transform.position;
			}
		}
		if (Input.GetMouseButton (0) && !isPressed && GameObject.FindWithTag ("SoccerBall") == null) {
			Vector3 diff = Input.mousePosition - currentpos;
			// A drag only starts after the pointer moves more than 5 screen pixels from the press,
			// so a plain tap creates no ball.
			if (diff.magnitude > 5) {
				startPosition = dragObj.transform.position;
				isPressed = true;
				startPos = dragObj;
				if (!isCreated) {
					StartCoroutine (StartTrijectroryPoints ());
				}
				if (!ball) {
					createBall ();
				}
			}
		} else if (Input.GetMouseButtonUp (0)) {
			// Release always tries to throw; throwBall does nothing if no drag created a ball.
			isPressed = false;
			if (!isBallThrown)
				StartCoroutine (throwBall (0.15f));
		}
		if (isPressed) {
			 	
			// Example: a start of (0,0) and a drag point of (-1,-0.5) give (1,0.5)*25 = (25,12.5).
			// That is a shot up and to the right at about 26.6 degrees, opposite to the drag.
			Vector3 force = GetForceFrom (startPosition, dragObj.transform.position);
			float angle = Mathf.Atan2 (force.y, force.x) * Mathf.Rad2Deg;

			transform.eulerAngles = new Vector3 (0, 0, angle);
			Vector3 diff = (startPosition)-( dragObj.transform.position);
			// The arrow stretches with the drag distance, mirrored by the negative x scale, and
			// stops growing once the distance passes 1.5.
			if (diff.magnitude >= -1.5f && diff.magnitude <= 1.5f) {
				arrowDirection.transform.localScale = new Vector3 (-diff.magnitude, 1, 1);
			}
			setTrajectoryPoints (transform.position, force);
			ArrowDirectionHandle ();
		}
	}

	void ArrowDirectionHandle ()
	{
		// Aims the arrow from this object at the first dot; halving both components leaves the
		// Atan2 angle unchanged.
		if (trajectoryPoints [0]) {
			target = trajectoryPoints [0].transform;
			v_diff = (target.position - transform.position);
			atan2 = Mathf.Atan2 (v_diff.y / 2, v_diff.x / 2);
			arrowDirection.transform.rotation = Quaternion.Euler (0f, 0f, atan2 * Mathf.Rad2Deg);
		}
	}
		
	void createBall ()
	{
		
		// The ball starts inactive at this object's x,y with z set to 1, and only throwBall shows
		// and pushes it.
		ball = Instantiate (BallPrefb);
		ball.GetComponent<SoccerBallMan> ().SetCurrentPlayer (currentPlayerObj);

		ball.GetComponent<SoccerBallMan> ().currentBallPoint = this;
		Vector3 tmpballpos = transform.position;
		tmpballpos.z=1;
		ball.transform.position = tmpballpos;


		ball.SetActive (false);
	}

	IEnumerator throwBall (float val)
	{
		// The zero-second wait defers the throw to a later frame.
		yield return new WaitForSeconds (0f);
		if (ball) {
			// Set first so Update ignores input during the val-second delay before launch.
			isBallThrown = true;
			arrowDirection.transform.localScale = new Vector3 (0, 1, 1);
			MyPlayerObj1.GetComponent<SingleAnimator> ().StartAnimation ();
			MyPlayerObj2.GetComponent<SingleAnimator> ().StartAnimation ();
			yield return new WaitForSeconds (val);
			ball.SetActive (true);
			ball.GetComponent<Rigidbody2D> ().gravityScale = 0.5f;
			// Uses the same offset as the preview, scaled 3.55 times more. The example drag gives
			// (88.75, 44.375), applied as one ForceMode2D.Force push.
			ball.GetComponent<Rigidbody2D> ().AddForce (GetForceFrom2 (startPosition, dragObj.transform.position),ForceMode2D.Force);
			if (MyPlayerObj1.activeInHierarchy) {
				// followVal is +5 while the first player is shown, otherwise -5.
				ball.GetComponent<SoccerBallMan> ().followVal = 5;
			} else {
				ball.GetComponent<SoccerBallMan> ().followVal = -5;
			}
			Camera.main.GetComponent<CameraManager> ().FollowBall ();
			AudioSource.PlayClipAtPoint (Resources.Load ("ballClip")as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
			// The ball lives 6 seconds; if it was destroyed earlier, CallResetForDestroy skips the
			// reset.
			StartCoroutine (CallResetForDestroy (6, ball));

			transform.FindChild ("Ball").gameObject.SetActive (false);
		}
	}

	IEnumerator CallResetForDestroy (float val, GameObject ballObj)
	{
		yield return new WaitForSeconds (val);
		if (ballObj) {

			DotSlider.alreadyTouch = false;
			Destroy (ballObj.gameObject);
			StartCoroutine (ResetToThroughAgain ());
			Camera.main.GetComponent<CameraManager> ().FollowPlayer ();

		}
	}


	public void ResetToThrough ()
	{
		// Restores throw readiness without removing dots or deducting a ball, unlike
		// ResetToThroughAgain.
		transform.FindChild ("Ball").gameObject.SetActive (true);
		isBallThrown = false;
		isPressed = false;
		ball = null;
	}

	public IEnumerator ResetToThroughAgain ()
	{
		yield return new  WaitForSeconds (0.55f);
   		// After 0.55 s the dots are destroyed, so the next drag rebuilds them, and one ball is
   		// deducted before input is allowed again.
   		RemoveTrijectoryPoints ();
		GameM.DeductBall ();
		transform.FindChild ("Ball").gameObject.SetActive (true);
		isBallThrown = false;
		isPressed = false;
		ball = null;
	}

	Vector2 GetForceFrom2 (Vector3 fromPos, Vector3 toPos)
	{
		// The negations cancel, so the result is (from - to) * power * 3.55, pointing opposite to
		// the drag.
		return ((new Vector2 (-toPos.x, -toPos.y ) ) - new Vector2 (-fromPos.x,-fromPos.y))*power*3.55f;
	}
	Vector2 GetForceFrom (Vector3 fromPos, Vector3 toPos)
	{
		return ((new Vector2 (-toPos.x ,-toPos.y ) ) - new Vector2 (-fromPos.x,-fromPos.y))*power;
	}



	void setTrajectoryPoints (Vector3 pStartPosition, Vector3 pVelocity)
	{
		// Treats the force as a launch velocity and samples the arc for the 60 dots at t = 0.075,
		// 0.15, up to 4.5 s, with x = v t cos a, y = v t sin a - g t²/2 and z fixed at 2. With
		// velocity (25,12.5) and gravity magnitude 9.81, the first dot sits about (+1.875, +0.91)
		// from the start.
		float velocity = Mathf.Sqrt ((pVelocity.x * pVelocity.x) + (pVelocity.y * pVelocity.y));
		float angle = Mathf.Rad2Deg * (Mathf.Atan2 (pVelocity.y, pVelocity.x));
		float fTime = 0;
 
		fTime += 0.075f;
		for (int i = 0; i < numOfTrajectoryPoints; i++) {

			float dx = velocity * fTime * Mathf.Cos (angle * Mathf.Deg2Rad);
			float dy = velocity * fTime * Mathf.Sin (angle * Mathf.Deg2Rad) - (Physics2D.gravity.magnitude * fTime * fTime / 2.0f);
			Vector3 pos = new Vector3 (pStartPosition.x + dx, pStartPosition.y + dy, 2);
			trajectoryPoints [i].transform.position = pos;
			fTime += 0.075f;

		}
		CheckRPointToSwitchPlayer ();
	}

	IEnumerator RecreateTrijectory (int val)
	{
		// Pauses input while the drag start is moved to the current drag point, so the preview
		// force restarts from zero on the new player's side.
		yield return new WaitForSeconds (0.1f);
		startPosition = dragObj.transform.position;
		yield return new WaitForSeconds (0.2f);
 		startGame = true;
	}

	void CheckRPointToSwitchPlayer ()
	{ 	
		// If the last dot lands more than 5 units left of the drag point during a drag, the second
		// player takes over. Unless either player has shouldNotAdjust set, input also pauses
		// through RecreateTrijectory.
		if (!MyPlayerObj2.activeInHierarchy) {
			if (LastObj.transform.position.x < dragObj.transform.position.x - 5 && isPressed) {
				if (!MyPlayerObj2.GetComponent<MyPlayerSoccer> ().shouldNotAdjust && !MyPlayerObj1.GetComponent<MyPlayerSoccer> ().shouldNotAdjust) {
					startGame = false;
					StartCoroutine (RecreateTrijectory (180));
				}
				MyPlayerObj2.SetActive (true);
				MyPlayerObj1.SetActive (false);
				// Returning keeps the mirror check below from acting in the same call on the first
				// player that was just hidden.
				return;
			} 
		}
		if (!MyPlayerObj1.activeInHierarchy) {
			// Mirror case: a landing more than 5 units to the right brings back the first player.
			if (LastObj.transform.position.x > dragObj.transform.position.x + 5 && isPressed) { 
				if (!MyPlayerObj2.GetComponent<MyPlayerSoccer> ().shouldNotAdjust && !MyPlayerObj1.GetComponent<MyPlayerSoccer> ().shouldNotAdjust) {
					startGame = false;
					StartCoroutine (RecreateTrijectory (0));
				}
				MyPlayerObj1.SetActive (true);
				MyPlayerObj2.SetActive (false);

			} 
		}

	}


	IEnumerator ResetTheStartPos (int xval, int yval)
	{

 		 // After 0.8 s the drag point is reset through DragPoint.ResetDrag, and startPos points at
 		 // it again.
 		 yield return new WaitForSeconds(0.8f);
		Debug.Log ("Checking");
		dragObj.GetComponent<DragPoint> ().ResetDrag (xval, yval);
		startPos = dragObj;
	}
}
