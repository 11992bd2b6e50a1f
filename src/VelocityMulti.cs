using UnityEngine;

public class VelocityMulti : MonoBehaviour {

	public float slowDownSpeed =1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag == "SoccerBall")
		{
			// Each ball hit multiplies the velocity by 2 times slowDownSpeed; a value of 0.5
			// leaves the speed unchanged.
			col.gameObject.GetComponent<Rigidbody2D>().velocity = (col.gameObject.GetComponent<Rigidbody2D>().velocity*2)*slowDownSpeed;
		}
	}
}
