/*
 * Hides a set of objects when a SoccerBall hits this collider. If shouldDestroy is set, it also
 * destroys them. EnableMessage shows an optional message object.
 */
using UnityEngine;

public class OnCollisionObjDAct : MonoBehaviour {
	public GameObject messageObj;
	public GameObject[] objToDeActivat;
	public bool shouldDestroy;
	// Use this for initialization
	void Start () {
	
	}
	public void EnableMessage()
	{
		if(messageObj)
		{
			messageObj.SetActive(true);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D col)
	{
	
		if(col.gameObject.tag == "SoccerBall")
		{
			for(int i =0;i<objToDeActivat.Length;i++)
			{
				// Empty or already destroyed slots are skipped. A second hit therefore does not
				// fail on objects destroyed by the first.
				if(objToDeActivat[i] )
				{
					objToDeActivat[i].SetActive(false);
					if(shouldDestroy)
					{
						Destroy(objToDeActivat[i]);
					}
				}
			}
		}
	}
}
