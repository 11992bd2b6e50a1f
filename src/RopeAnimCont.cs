using UnityEngine;
using System.Collections;

public class RopeAnimCont : MonoBehaviour {
	public Sprite[] theSprite;
	public SpriteRenderer thisRenderer;
	public bool shouldCallByOther;
	public GameObject dollObj;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Starts at index 1, treating sprite 0 as the idle frame, and leaves the last frame showing.
	/// </summary>
	public IEnumerator StartAnimation()
	{

		for(int i =1;i<theSprite.Length;i++)
		{
			thisRenderer.sprite = theSprite[i] as Sprite;
			yield return new WaitForSeconds(.01f);
		}
	}
	// Update is called once per frame
	void Update () {
		Vector3 thisVal = transform.position - dollObj.transform.position;
		Debug.Log(thisVal.magnitude);
		// This check runs every frame, so while the doll stays within 1 unit a new animation
		// coroutine starts each frame.
		if(thisVal.magnitude < 1)
		{
			StartCoroutine(StartAnimation());
		}
	}
	void OnCollisionEnter2D(Collision2D col)
	{
		Debug.Log("Colin"+col.transform.name);
		if(col.gameObject.name =="snowdoll")
		{
			StartCoroutine(StartAnimation());
		}
	}
}
