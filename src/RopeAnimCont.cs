using UnityEngine;
using System.Collections;

public class RopeAnimCont : MonoBehaviour {
	public Sprite[] theSprite;
	public SpriteRenderer thisRenderer;
	public bool shouldCallByOther;
	public GameObject dollObj;
	bool dollNear;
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
			thisRenderer.sprite = theSprite[i];
			yield return new WaitForSeconds(.01f);
		}
	}
	// Update is called once per frame
	void Update () {
		Vector3 dollOffset = transform.position - dollObj.transform.position;
		Debug.Log(dollOffset.magnitude);
		// The animation starts when the doll comes within 1 unit, and not again until it has left.
		if(dollOffset.magnitude < 1 && !dollNear)
		{
			StartCoroutine(StartAnimation());
		}
		dollNear = dollOffset.magnitude < 1;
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
