/*
 * Plays the legacy Animation component on this object as soon as the scene starts.
 */
using UnityEngine;
using System.Collections;

public class StartAnimator : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Animation>().Play();
	}
	IEnumerator startItNow()
	{
		yield return new WaitForSeconds(1);
		GetComponent<Animator>().enabled = true ;
	}
	void Update () {
	
	}
}
