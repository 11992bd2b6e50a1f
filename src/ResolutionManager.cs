/*
 * Adapts the main camera to the screen once at start. It compares the screen width with the width
 * a 1280:800 shape would have at the current height. Listed resolutions are left alone. Screens
 * that are narrower get a higher camera and a larger orthographic size. The scale is also stored
 * in the static arrowYpos for AdjustArrowPos.
 */
using UnityEngine;

public class ResolutionManager : MonoBehaviour {
	private float BASE_WIDTH=1280;
	private float BASE_HEIGHT=800;
	private Transform m_tranform;
	private float baseRatio;
	private float percentScale;
	public Camera otherCamera;
	public static float arrowYpos;

	// Use this for initialization
	void Start () {
		CheckResolution();
	}
	// Update is called once per frame
	void Update () {
	
	}
	bool IsDefault(){
		if(Screen.width == BASE_WIDTH && Screen.height == BASE_HEIGHT){
			return true;
		}
		if(Screen.width == BASE_WIDTH && Screen.height == 720){
			return true;
		}
		if(Screen.width ==1024 && Screen.height == 600){
			return true;
		}
		if(Screen.width ==1920 && Screen.height == 1200){
			return true;
		}
		
		if(Screen.width ==480 && Screen.height == 320){
			return true;
		}
		if(Screen.width ==800 && Screen.height == 480){
			return true;
		}
		if(Screen.width ==854 && Screen.height == 480){
			return true;
		}
		return false;
	}
	bool isMi(){
		if(Screen.width ==2048 && Screen.height == 1536){
			return true;
		}
		return false;
	}
	void CheckResolution()
	{
		// Example: a 1024x768 screen gives baseRatio = 1.6*768 = 1228.8, so percentScale =
		// 1024/1228.8, about 0.83.
		baseRatio = (BASE_WIDTH/BASE_HEIGHT)*Screen.height;
		percentScale = Screen.width/baseRatio;
		
		if(IsDefault()){
			return;
		}
		
		if(percentScale < 1)
		{
			// Below 0.55 the camera keeps its position, but its size still grows.
			if(percentScale >= 0.55f)
			{
				Camera.main.transform.position = new Vector3(this.transform.position.x,percentScale,this.transform.position.z);
			}
			arrowYpos= percentScale;
			// AdjustArrowPos must exist on a component of this object. SendMessage reports an
			// error when nothing receives it.
			SendMessage("AdjustArrowPos");
			Camera.main.orthographicSize =Camera.main.orthographicSize +percentScale;
			Debug.Log(percentScale);
		}
	}
}
