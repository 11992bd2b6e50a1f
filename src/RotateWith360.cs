using UnityEngine;

public class RotateWith360 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins at a fixed 20 degrees per second.
		transform.Rotate(Vector3.forward * 20 * Time.deltaTime);
	}
}
