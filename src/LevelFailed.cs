/*
 * The level-failed page. It asks the ad caller, if present, for a full-screen ad 1.45 seconds
 * after Start. On each press it casts a 3D ray from thisCamera and acts on colliders named levelF,
 * retryF or continueF.
 */
using UnityEngine;

public class LevelFailed : MonoBehaviour {
	GameManager GameM;
	public Camera thisCamera;
	GameObject currentObj;
	// Use this for initialization
	void Start () {
		Invoke ("CallFullAd", 1.45f);
		GameM = FindObjectOfType <GameManager>();
	}

	void CallFullAd()
	{
		Call7seasGoogleAd ("F", "Show");
	}
	
	// Update is called once per frame
	void Update () {
		CheckForButtonClick ();
	}
	void CheckForButtonClick() {
		// Clears the highlight left by the previous press before the new raycast picks a button.
		if(Input.GetMouseButtonDown(0) && currentObj){
			currentObj.GetComponent <SpriteGlowHandler>().SetNormalSprite();
			currentObj = null;
		}
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit;
			Ray cameraRay = thisCamera.ScreenPointToRay (Input.mousePosition);
			// Layer 8 is IgnoreRaycast: the ray passes through what lies on it.
			LayerMask ignoreLayer = 1 << 8;
			ignoreLayer = ~ignoreLayer;
			// Physics.Raycast only hits 3D colliders, up to 1000 units from the camera.
			if(Physics.Raycast(cameraRay , out hit , 1000f, ignoreLayer)) {
				Debug.Log (hit.transform.name);
				if(hit.transform.name == "levelF"){
					currentObj = hit.transform.gameObject;
					currentObj.GetComponent <SpriteGlowHandler>().SetGlowSprite();
					AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip , GameObject.FindWithTag ("MainCamera").transform.position);
					Application.LoadLevel("LevelSelection");
				}
				if(hit.transform.name == "retryF"){
					currentObj = hit.transform.gameObject;
					currentObj.GetComponent <SpriteGlowHandler>().SetGlowSprite();
					// Time.timeScale is static and is not reset by loading a scene, so it is set
					// back to 1 before the reload.
					Time.timeScale = 1;
					PlayerPrefs.SetInt ("Level" , PlayerPrefs.GetInt ("Level"));
					Application.LoadLevel (Application.loadedLevel);
					AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip , GameObject.FindWithTag ("MainCamera").transform.position);
				}
				if(hit.transform.name == "continueF"){
					currentObj = hit.transform.gameObject;
					currentObj.GetComponent <SpriteGlowHandler>().SetGlowSprite();
					Time.timeScale = 1;
					GetComponent <Animator>().SetInteger ("Index" , 1);
					AudioSource.PlayClipAtPoint(Resources.Load("button") as AudioClip , GameObject.FindWithTag ("MainCamera").transform.position);
					// Loads the scene named "Level" plus the stored number; for example, level 7
					// loads "Level7".
					Application.LoadLevel ("Level" + PlayerPrefs.GetInt ("Level"));
				}
				if(hit.transform.name == "soundOnPause"){

				}
			}
		}
	}

	void Call7seasGoogleAd(string type, string callTo)
	{
		if(GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type, callTo);
		}
	}

}
