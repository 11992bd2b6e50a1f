using UnityEngine;

public class UpRun : MonoBehaviour {
	public float slowDownTime= 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 2 local units per second upward, scaled by slowDownTime.
		this.transform.Translate(Vector3.up* 2 * Time.deltaTime * slowDownTime);
	}
}
