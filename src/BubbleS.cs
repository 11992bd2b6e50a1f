using UnityEngine;

/// <summary>
/// No behaviour yet; any logic would go in Start or Update.
/// </summary>
public class BubbleS : MonoBehaviour
{
 
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

	}

}
