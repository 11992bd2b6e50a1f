// Replacement for the 2D rope component on objects tagged rope2D: Break() cuts the rope, and the
// rope object goes.
using UnityEngine;

public class Rope2D : MonoBehaviour
{
	public void Break ()
	{
		Destroy (gameObject);
	}
}
