using UnityEngine;

public class AirEffect : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // The int overload of Random.Range excludes the maximum, so the tilt is -10 to 9 degrees.
        transform.localEulerAngles = new Vector3(0, 0, Random.Range(-10, 10));
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.right * 2 * Time.deltaTime);
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "SoccerBall")
        {
            col.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(20,0));
        }
    }
}
