/*
 * Invisible trigger zone: a SoccerBall entering it has its ball point reset, the main camera is
 * switched back to following the player, and the ball is destroyed.
 */
using UnityEngine;

public class AreaBlocker : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GetComponent<SpriteRenderer>().enabled = false;	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "SoccerBall") {
            // The coroutine runs on this component, not on the ball, so it keeps going after the
            // ball is destroyed below.
            StartCoroutine(col.gameObject.GetComponent<SoccerBallMan>().currentBallPoint.ResetToThroughAgain());
            Debug.Log("Its Collided");
            Camera.main.GetComponent<CameraManager>().FollowPlayer();
           Destroy(col.gameObject);
        }
    }
}
