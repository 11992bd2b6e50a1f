/*
 * Controls the soccer ball. Every collision plays the bounce sound and awards points by impact
 * speed. Hitting a rope2D object breaks it and hides the OnMessageDeActivator targets. ShouldPass
 * moves the ball from its current BallSoccer point to the player who touched it. SetCurrentPlayer
 * sets which players take part in passing.
 */
using UnityEngine;

public class SoccerBallMan : MonoBehaviour {
	public GameObject[] CurrentballPlayer = new GameObject[2];
	public BallSoccer currentBallPoint;
	private Rigidbody2D thisRigidbody;
	private GameManager GameM;
	public int followVal;
	private AudioSource ballBounceAudio;
	private PhysicsMaterial2D bouncePhysic;
	void Start () {
		// Needs a scene object named BallHitSound with an AudioSource.
		ballBounceAudio = GameObject.Find("BallHitSound").GetComponent<AudioSource>();
		GameM = FindObjectOfType(typeof(GameManager)) as GameManager;
		bouncePhysic = GetComponent<CircleCollider2D>().sharedMaterial;
		thisRigidbody = GetComponent<Rigidbody2D>();
	}
	public void SetCurrentPlayer(GameObject[] currentobj)
	{
		CurrentballPlayer = currentobj;
	}
	public bool ShouldPass(GameObject meObj)
	{
		for(int i =0;i< CurrentballPlayer.Length;i++)
		{
			// A pass happens when the touching player is not at the same spot as an active current
			// player. Vector3 != compares approximately.
			if(meObj.transform.position != CurrentballPlayer[i].transform.position && CurrentballPlayer[i].activeInHierarchy)
				{
				Debug.Log(CurrentballPlayer[i].name);
				Debug.Log("This is To Pass the Ball");
				// PassTheBall has to know the receiver's BallPointMe before the message runs. It
				// then hides the current point and shows that one.
				currentBallPoint.gameObject.GetComponent<PassTheBall>().ObjToPass = meObj.GetComponent<MyPlayerSoccer>().BallPointMe;
				currentBallPoint.gameObject.SendMessage("PassTheBallToOtherPlayer");
				currentBallPoint.RemoveTrijectoryPoints();
					return true;
				}
		} 
		Debug.Log("No You Cant Pass");
		return false;
	}
	
	void PlaySound()
	{
		// A bounce while the sound is already playing does not restart it.
		if(!ballBounceAudio.isPlaying)
			{
				ballBounceAudio.Play();
			}
	}
	void OnCollisionEnter2D(Collision2D col)
	{
		PlaySound();


		LoadScore();
		if(col.gameObject.tag =="rope2D")
		{
			// Every object tagged rope2D must have a Break receiver, or SendMessage reports an
			// error.
			col.gameObject.SendMessage("Break");
			if(FindObjectOfType(typeof(OnMessageDeActivator)) !=null)
			{
				FindObjectOfType<OnMessageDeActivator>().DeActiveObj();
			}
		}
	}
	void LoadScore()
	{
		// The cast truncates the speed. For example, 12.9 gives 12, which falls into the >8 band
		// for 150 points, while 13.0 gives 300. Speeds under 3 score nothing.
		int speedVal = (int)(thisRigidbody.velocity.magnitude);
		if(speedVal > 12)
		{
			// Each band spawns its own Resources prefab as a popup at the ball and removes it
			// after 1.5 seconds.
			GameObject score = Instantiate(Resources.Load("FourUp")) as GameObject;
			score.transform.position = transform.position;
			Destroy(score,1.5f);
			GameM.SetScore(300);
			
		}
		else if(speedVal >8)
		{
			
			GameObject score = Instantiate(Resources.Load("ThreeUp")) as GameObject;
			score.transform.position = transform.position;
			Destroy(score,1.5f);
			GameM.SetScore(150);
		}
		else if(speedVal >4)
		{
			
			GameObject score = Instantiate(Resources.Load("TwoUp")) as GameObject;
			score.transform.position = transform.position;
			Destroy(score,1.5f);
			GameM.SetScore(125);
		}
		else if(speedVal>2)
		{
			
			GameObject score = Instantiate(Resources.Load("OneUp")) as GameObject;
			score.transform.position = transform.position;
			Destroy(score,1.5f);
			GameM.SetScore(100);
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
