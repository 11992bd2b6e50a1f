/*
 * Plays a fast material flipbook on thisRenderer. It shows theMat[1] onward, 0.01 seconds each,
 * then returns to theMat[0]. It starts by itself unless shouldCallByOther is set, in which case
 * StartAnimation starts it.
 */
using UnityEngine;
using System.Collections;

public class SingleAnimator : MonoBehaviour {
	public Material[] theMat;
	public Renderer thisRenderer;
	public bool shouldCallByOther;
	// Use this for initialization
	void Start () {
		if(!shouldCallByOther)
		{
			StartCoroutine(StartAnimationByTime());
		}
	}

	public void StartAnimation()
	{
		// StartCoroutine cannot run on an inactive object, so the call is skipped then.
		if(this.gameObject.activeInHierarchy)
		{
		StartCoroutine(StartAnimationByTime());
		}
	}
	IEnumerator StartAnimationByTime()
	{
		yield return new WaitForSeconds(0);
		for(int i = 1;i<theMat.Length;i++)
		{
			thisRenderer.material = theMat[i] ;
			yield return new WaitForSeconds(.01f);
		}

		thisRenderer.material = theMat[0] ;
		Debug.Log("Completed");

	}
	// Update is called once per frame
	void Update () {
	}
}
