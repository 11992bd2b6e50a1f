using UnityEngine;

public class CameraScroller : MonoBehaviour {
	public static CameraScroller mcamera;
	public RectTransform container;
	public static bool movement;
	public static bool setstate;
	private float distance = 0.010460830f;
	// Use this for initialization
	void Start () {
	}
	void Update () {
	}

	public void CameraPosUpdate()
	{
		// This maps the UI container's scroll offset to a world x position. For example,
		// anchoredPosition.x = -4740 gives x = 0. The y value stays as it is.
		transform.position = new Vector3((-container.anchoredPosition.x-4740)*distance,transform.position.y,transform.position.z);
		if(setstate)
		{
			movement =true;
		}
	}
}
