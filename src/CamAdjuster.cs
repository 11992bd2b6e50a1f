/*
 * Enlarges this object's camera view once at start on screens narrower than 16:10, leaving a fixed
 * list of resolutions unchanged.
 */
using UnityEngine;

public class CamAdjuster : MonoBehaviour
{
 
	public Camera attachCam;
	private float BASE_WIDTH=1280;
	private float BASE_HEIGHT=800;
	private Transform m_tranform;
	private float baseRatio;
	private float percentScale;

	// Use this for initialization
	void Start ()
	{
		 attachCam=GetComponent<Camera>();
		CheckResolution ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	bool IsDefault(){
		if (Screen.width == BASE_WIDTH && Screen.height == BASE_HEIGHT) {
			return true;	
		} else if (Screen.width == BASE_WIDTH && Screen.height == 720) {
			return true;
		} else if (Screen.width == 1024 && Screen.height == 600) {
			return true;
		} else if (Screen.width == 1920&& Screen.height == 1200) {
			return true;
		} else if (Screen.width == 480&& Screen.height == 320) {
			return true;
		} else if (Screen.width == 800&& Screen.height == 480) {
			return true;
		} else if (Screen.width == 854&& Screen.height == 480) {
			return true;
		} else {
			return false;
		}
	}
	bool isMi(){
		if (Screen.width == 2048 && Screen.height == 1536) {
			return true;
		} else {
			return false;
		}
	}

	void  CheckResolution ()
	{ 
		// baseRatio is the width a 1280x800-shaped screen would have at this height. For example,
		// 1024x768 gives 1228.8 and a percentScale of 0.833, so the orthographic size grows by
		// 0.833; wider screens keep it. 2048x1536 gets a fixed +1 instead.
		baseRatio = BASE_WIDTH / BASE_HEIGHT * Screen.height;
		percentScale = Screen.width / baseRatio;
		Debug.Log (percentScale);
		if (IsDefault ()) {
			return;
		} else {
			if (isMi ()) {
				attachCam.orthographicSize += 1f;
			} else {
				if (percentScale < 1f) {
					attachCam.orthographicSize += percentScale;
 				}
			}
		}
	}
 
}
