using UnityEngine;

/// <summary>
/// This class has no behaviour.
/// </summary>
public class DestroyInSecc : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
