/*
 * Spawns a copy of myPrefab at this object's position every quarter second and destroys each copy
 * seven seconds after it appears.
 */
using UnityEngine;
using System.Collections;

public class AirBubbleLoader : MonoBehaviour {
    public GameObject myPrefab;

    // Use this for initialization
    void Start () {
        StartCoroutine(LoadPref());
    }

    public IEnumerator LoadPref()
    {
        yield return new WaitForSeconds(0.25f);
        GameObject airBubble = Instantiate(myPrefab);
        airBubble.transform.position = transform.position;
        Destroy(airBubble, 7f);
        // A new coroutine is started for each spawn, so the cycle repeats for as long as this
        // object stays active.
        StartCoroutine(LoadPref());
    }
    // Update is called once per frame
    void Update () {
	
	}
}
