/*
 * When an object tagged SoccerBall collides with it, it hides its sprite, schedules its own
 * removal a quarter second later, and activates every assigned object in animatedObj.
 */
using UnityEngine;

public class AnimateAndDestroy : MonoBehaviour {
    public GameObject[] animatedObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "SoccerBall")
        {
            GetComponent<SpriteRenderer>().enabled = false;
            Destroy(gameObject, 0.25f);
            for (int i = 0; i < animatedObj.Length; i++)
            {
                // Unassigned or destroyed entries are skipped, so the array may have gaps.
                if (animatedObj[i])
                {
                    animatedObj[i].SetActive(true);
                }
            }
        }
    }
}
