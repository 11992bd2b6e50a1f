using UnityEngine;

public class PassTheBall : MonoBehaviour {
	public GameObject ObjToPass;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Order matters here: the target is activated before its BallSoccer is reset and moved, and
	/// this point is hidden first.
	/// </summary>
	public void PassTheBallToOtherPlayer()
	{
		this.gameObject.SetActive(false);
		ObjToPass.SetActive(true);
		ObjToPass.GetComponent<BallSoccer>().ResetToThrough();
		ObjToPass.GetComponent<BallSoccer>().SwitchToPos();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
