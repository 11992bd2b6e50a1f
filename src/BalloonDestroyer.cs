using UnityEngine;

/// <summary>
/// Destroys this balloon when it touches an object tagged swords.
/// </summary>
public class BalloonDestroyer : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{	
		
	}

	void OnCollisionEnter2D (Collision2D col)
	{
		if (col.gameObject.tag == "swords") {
			Destroy (gameObject);
		}
	}
}
