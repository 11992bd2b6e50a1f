/*
 * A buzzer that fires once, latched by isHit, when the soccer ball hits it (unless shouldNotSoccer
 * is set) or a ButtonOpener does. A quarter second later it shrinks its box collider, enables the
 * listed animators and pendulums, activates the extra objects, swaps the orange button for the
 * green one and hides the indicator. Then, 0.35 s later, it toggles the shown player on
 * playerToSwitch's BallSoccer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BazzarHandler : MonoBehaviour
{
	public GameObject playerToSwitch;
	public GameObject greenBtn;
	public GameObject orangeBtn;
	public GameObject indicator;
	public GameObject[] otherObjToActivate;
	public Animator[] Anim;
	public PendulumHalf[] pendul;
	private bool isHit;
	public bool shouldNotSoccer;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void SwitchCharacter ()
	{
		if (playerToSwitch) {
			playerToSwitch.GetComponent<BallSoccer> ().SwitchByBuzzer ();
		}
	}

	void OnCollisionEnter2D (Collision2D col)
	{
		if (col.gameObject.tag == "SoccerBall" && !shouldNotSoccer) {
			Debug.Log ("Its Executed");
			if (!isHit) {
				isHit = true;
				StartCoroutine (StartAnimation ());
			}
		} else if (col.gameObject.tag == "ButtonOpener") {
			Debug.Log ("Its Executed");
			if (!isHit) {
				isHit = true;
				StartCoroutine (StartAnimation ());
			}
		}
	}

	IEnumerator StartAnimation ()
	{
		yield return new WaitForSeconds (0.25f);

		GetComponent<BoxCollider2D>().size = new Vector2 (0.47f, 0.25f);
		for (int i = 0; i < Anim.Length; i++) {
			 
			if (Anim [i]) {
				Anim [i].enabled = true;
			}
		}
		for (int i = 0; i < pendul.Length; i++) {
			if (pendul [i]) {
				pendul [i].enabled = true;
			}
		}
		for (int i = 0; i < otherObjToActivate.Length; i++) {
			if (otherObjToActivate [i]) {
				otherObjToActivate [i].SetActive (true);
			}
		}
		greenBtn.SetActive (true);
		orangeBtn.SetActive (false);
		indicator.SetActive (false);

		// SwitchByBuzzer toggles the player whatever that BallSoccer's shouldSwitchByPass flag
		// says.
		Invoke ("SwitchCharacter", .35f);

	}
}
