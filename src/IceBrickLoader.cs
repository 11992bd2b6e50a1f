/*
 * Spawns an "iceBrick" at this position every 2.5 seconds, and each brick is destroyed after 15
 * seconds, so about six exist at once.
 */
using UnityEngine;
using System.Collections;

public class IceBrickLoader : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (LoadAndDestroy());
	}
	IEnumerator LoadAndDestroy(){
		yield return new WaitForSeconds (0f);
		GameObject iceBrick = Instantiate (Resources.Load ("iceBrick")) as GameObject;
		iceBrick.transform.position = transform.position;
		Destroy (iceBrick, 15f);
		yield return new WaitForSeconds (2.5f);
		StartCoroutine (LoadAndDestroy());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
