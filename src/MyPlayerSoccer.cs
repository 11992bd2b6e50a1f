/*
 * Handles a player's trigger. When a ball tagged SoccerBall enters and its SoccerBallMan accepts
 * the pass, the ball is destroyed and the main camera's CameraManager follows the player.
 */
using UnityEngine;

public class MyPlayerSoccer : MonoBehaviour {
	public GameObject BallPointMe;
	public bool shouldNotAdjust;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		// The && means ShouldPass runs only for SoccerBall objects. On success it has already
		// handed the ball to this player's BallPointMe.
		if(col.gameObject.tag =="SoccerBall" && col.gameObject.GetComponent<SoccerBallMan>().ShouldPass(this.gameObject))
		{
			Destroy(col.gameObject);
			Camera.main.GetComponent<CameraManager>().FollowPlayer();
		}
		if(col.gameObject.tag =="ButtonOpener")
		{
			col.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		}
	}
}
