/*
 * Rotates the object around Z every frame. When isHalfRot is set, the direction flips every
 * waitFor seconds, making it swing like a pendulum.
 */
using UnityEngine;
using System.Collections;

public class PendulumHalf : MonoBehaviour {
	public float speed =20 ;
	public bool isHalfRot;
	public float waitFor;

	void Start () {
		if(isHalfRot)
		{
			StartCoroutine(MinusMultipler());
		}
	}
	IEnumerator MinusMultipler()
	{
		yield return new WaitForSeconds(waitFor);
		// For example, with speed 20 and waitFor 2, it turns at 20 then -20 degrees per second,
		// alternating every 2 seconds.
		speed = - speed;
		StartCoroutine(MinusMultipler());
	}
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.forward * Time.deltaTime * speed);
	}
}
