/*
 * Moves right at 1.2 units per second in local space. It catches the first soccer ball it touches
 * while the shared DotSlider.alreadyTouch flag is clear, parents the ball and stops it. After 4.35
 * seconds it releases the ball, clears the flag and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class ForwardDots : MonoBehaviour {
	
	void Start () {
		
	}

	void Update () {
		transform.Translate (-Vector3.left * 1.2f * Time.deltaTime);
	}

	public IEnumerator DestroyMe(){
		yield return new WaitForSeconds (4.35f);
		// The ball is found by its instance name, which Instantiate gives the "(Clone)" suffix.
		if(transform.FindChild ("BallSoccer(Clone)")){
			GameObject ballObj = transform.FindChild ("BallSoccer(Clone)").gameObject;
			ballObj.transform.parent = null;
			DotSlider.alreadyTouch = false;
		}
		Destroy (gameObject);
	}

	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.tag=="SoccerBall" && DotSlider.alreadyTouch  == false){
			DotSlider.alreadyTouch = true;
			col.transform.parent = transform;
			col.transform.GetComponent <Rigidbody2D>().velocity = Vector2.zero;
			Debug.Log ("ItsHit");
		}
	}
}
