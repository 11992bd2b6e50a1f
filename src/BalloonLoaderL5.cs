/*
 * Spawns balloons without end: each second a random prefab from BalloonS1 to BalloonS4 appears at
 * a random x between the two points, at point1's height and depth.
 */
using UnityEngine;
using System.Collections;

public class BalloonLoaderL5 : MonoBehaviour
{
	public GameObject point1;
	public GameObject point2;

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (LoadBalloon ());
	}

	IEnumerator LoadBalloon ()
	{
		yield return new WaitForSeconds (1);
		GameObject balloonObj = Instantiate (Resources.Load ("BalloonS" + Random.Range (1, 5)))as GameObject;
		balloonObj.transform.position = new Vector3 (Random.Range (point1.transform.position.x, point2.transform.position.x), point1.transform.position.y, point1.transform.position.z);
		StartCoroutine (LoadBalloon ());
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
