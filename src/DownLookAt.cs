using UnityEngine;

public class DownLookAt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Resets rotation every frame so the object stays upright, whatever its parent does.
		transform.eulerAngles = new Vector3 (0,0,0);
	}
}
