/*
 * Spawns a "dot" prefab at this object's position every quarter second for as long as the object
 * lives. Each dot's DestroyMe timer runs as a coroutine on this component.
 */
using UnityEngine;
using System.Collections;

public class DotSlider: MonoBehaviour {

	public static bool alreadyTouch;
	void Start () {
		StartCoroutine (LoadDotSlider ());
	}

	IEnumerator LoadDotSlider(){
		yield return new WaitForSeconds (0f);
		GameObject dotObj = Instantiate (Resources.Load ("dot")) as GameObject;
		dotObj.transform.position = transform.position;
		StartCoroutine (dotObj.GetComponent <ForwardDots>().DestroyMe());
		yield return new WaitForSeconds (0.25f);
		// Each cycle starts a fresh coroutine instead of looping.
		StartCoroutine (LoadDotSlider ());
	}
	

	void Update () {
	
	}
}
