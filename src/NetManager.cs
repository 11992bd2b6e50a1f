/*
 * Detects the goal. When a SoccerBall enters this trigger, a glow flashes briefly, any BallSoccer
 * trajectory points are cleared, the ball is removed and the GameManager's level-complete
 * coroutine starts.
 */
using UnityEngine;
using System.Collections;

public class NetManager : MonoBehaviour {
	private GameManager GameM;
	public GameObject glowEffect, dummyBall;
	// Use this for initialization
	void Start () {
		GameM = FindObjectOfType(typeof(GameManager)) as GameManager;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "SoccerBall")
		{
			StartCoroutine(GlowForEffect());
			Debug.Log("Level Compelted");
			if(FindObjectOfType(typeof(BallSoccer)))
			{
				FindObjectOfType<BallSoccer>().RemoveTrijectoryPoints();
			}
			// The ball stays visible for 0.25 seconds. LevelCompelete runs with a 1.5 second
			// argument.
			Destroy(col.gameObject,0.25f);
			StartCoroutine(GameM.LevelCompelete(1.5f));
		}
	}
	IEnumerator GlowForEffect()
	{
		// Shows the glow for 0.15 seconds, then hides it.
		glowEffect.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		glowEffect.SetActive(false);
	}
}
