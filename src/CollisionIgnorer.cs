using UnityEngine;

public class CollisionIgnorer : MonoBehaviour {
	public Collider2D[] otherCollider;

	// Use this for initialization
	void Start () {
		for (int i = 0; i < otherCollider.Length; i++) {
			// Assumes this object has a Collider2D.
			Physics2D.IgnoreCollision((Collider2D)GetComponent(typeof(Collider2D)), otherCollider[i]);
		}		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
