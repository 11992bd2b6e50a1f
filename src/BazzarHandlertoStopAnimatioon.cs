/*
 * Works the same one-shot way as BazzarHandler, but the hit disables the listed animators and
 * pendulums, stopping their motion. The soccer ball always triggers it, since there is no
 * shouldNotSoccer option. After 0.25 s the extra objects, buttons, indicator and collider size
 * change, and 0.35 s later the player shown on playerToSwitch toggles.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BazzarHandlertoStopAnimatioon : MonoBehaviour
{
	public GameObject playerToSwitch;
	public GameObject greenBtn;
	public GameObject orangeBtn;
	public GameObject indicator;
	public GameObject[] otherObjToActivate;
	public Animator[] Anim;
	private bool isHit;
	public PendulumHalf[] pendul;


	// Use this for initialization
	void Start ()
	{

	}

	void SwitchCharacter ()
	{
		if (playerToSwitch) {
			playerToSwitch.GetComponent<BallSoccer>().SwitchByBuzzer ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnCollisionEnter2D (Collision2D col)
	{
		if (col.gameObject.tag == "SoccerBall") {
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
		for (int i = 0; i < Anim.Length; i++) { 
			if (Anim [i]) {
				Anim [i].enabled = false;
			}
		}
		for (int i = 0; i < pendul.Length; i++) {
			if (pendul [i]) {
				pendul [i].enabled = false;
			}
		}
		for (int i = 0; i < otherObjToActivate.Length; i++) {
			if (otherObjToActivate [i]) {
				otherObjToActivate [i].SetActive (true);
			}
		}
		GetComponent<BoxCollider2D>().size = new Vector2 (0.47f, 0.25f);
		greenBtn.SetActive (true);
		orangeBtn.SetActive (false);
		indicator.SetActive (false);
		Invoke ("SwitchCharacter", .35f);

	}

}
