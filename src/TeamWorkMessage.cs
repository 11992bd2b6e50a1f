/*
 * Reveals the UI images one after another after startinTime. Each fills in steps, with a pause
 * between images, and the object is then destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class TeamWorkMessage : MonoBehaviour {
	public Image[] messageImage;
	public float startinTime, timeBetweenMessage, speedToScroll;
	// Use this for initialization
	void Start () {
		StartCoroutine(AnimatedOneByOne());
	}
	IEnumerator AnimatedOneByOne()
	{
		yield return new WaitForSeconds(startinTime);
		for(int i =0;i<messageImage.Length;i++)
		{


		// Twenty steps of 0.05 raise fillAmount by 1 in total. Each image takes 20 times
		// speedToScroll seconds.
		for(int j =0;j<20;j++)
			{
					messageImage[i].fillAmount = messageImage[i].fillAmount +0.05f;	
				yield return new WaitForSeconds(speedToScroll);
			}
			yield return new WaitForSeconds(timeBetweenMessage);
		}
		yield return new WaitForSeconds(0.1f);

		// The object is removed 3 seconds after the last image finishes.
		Destroy(gameObject,3.0f);

	}
	// Update is called once per frame
	void Update () {
	
	}
}
