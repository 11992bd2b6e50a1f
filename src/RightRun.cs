using UnityEngine;

public class RightRun : MonoBehaviour {
	public float slowDownTime= 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 2 local units per second downward, scaled by slowDownTime.
		this.transform.Translate(Vector3.down * 2 * Time.deltaTime *slowDownTime);
	}
}
