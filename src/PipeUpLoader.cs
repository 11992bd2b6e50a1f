/*
 * Spawns objects at this position every timeToWait seconds, forever. Each one is destroyed after
 * destroyingTime. When shouldRandom is set, each spawn is a random pick from prefObj.
 */
using UnityEngine;
using System.Collections;

public class PipeUpLoader : MonoBehaviour {
	public GameObject prefab;
	public float timeToWait;
	public float destroyingTime;
	public bool shouldRandom;
	public GameObject[] prefObj;
	public int randomRanMin,randomRanMax;
	void Start()
	{	
		this.StartCoroutine(LoadPipes());	
	}

	IEnumerator LoadPipes()
	{

		yield return new WaitForSeconds(timeToWait);
		if(shouldRandom)
		{
		// Random.Range with ints excludes the maximum. The index runs from randomRanMin to
		// randomRanMax-1, and both ends must be valid indices of prefObj.
		GameObject thisPipe = Instantiate (prefObj[Random.Range(randomRanMin,randomRanMax)]);	
		thisPipe.transform.position = transform.position;
			Destroy(thisPipe, destroyingTime);
		// Each run starts the next one, so spawning repeats until this object is disabled or
		// destroyed.
		StartCoroutine(LoadPipes());
		}

		else
		{
			GameObject thisPipe = Instantiate (prefab);
			thisPipe.transform.position = transform.position;
			Destroy(thisPipe, destroyingTime);
			StartCoroutine(LoadPipes());
		}
	}

// Update is called once per frame
	void Update ()
	{
	}
}
