/*
 * Drives the pause screen. On each mouse press it casts a ray from thisCamera. The name of the
 * object hit picks the action: leave to level selection, retry, continue, or toggle sound. The
 * sound state comes from the IsSound PlayerPrefs key. The ad helper is told to show on start and
 * hide on leave.
 */
using UnityEngine;

public class PausePage : MonoBehaviour {
	private LayerMask thisLayer;
	private DragPoint dragPointCol;
	public Sprite soundOff, soundOn;
	private GameManager GameM;
	void Awake () 
	{
		CheckSound();
		// This runs after CheckSound, so audio stays muted while the page is up. Leaving the page
		// calls CheckSound again, which restores the volume.
		AudioListener.volume = 0.0f;
		IgnoreCollisionOfSomeObj();
	}
	// Use this for initialization
	void Start () 
	{
		Call7seasGoogleAd("B","Show");
		GameM = FindObjectOfType(typeof(GameManager)) as GameManager;
	}

	void IgnoreCollisionOfSomeObj()
	{
	}


	/// <summary>
	/// With timeScale at 0, Update still runs every frame. That lets the menu clicks below work
	/// while the game is frozen.
	/// </summary>
	public void PauseNow()
	{
		Time.timeScale = 0;
	}


	public void DestroyMe()
	{
		// This removes the parent object, so the whole pause page goes, not just this component.
		Destroy(transform.parent.gameObject);
	}
	public Camera thisCamera;
	// Update is called once per frame
	void Update () 
	{
		CheckForButtonClick();
	}
	private GameObject currentObj;
	void CheckForButtonClick()
	{
		// On release, the button pressed last goes back to its normal sprite.
		if(Input.GetMouseButtonUp(0))
		{
			if(currentObj)
			{
				currentObj.GetComponent<SpriteGlowHandler>().SetNormalSprite();
				currentObj = null;
			}
		}

		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hitObj;
			Ray ray = thisCamera.ScreenPointToRay(Input.mousePosition);
		LayerMask playerOmitLayer=9;
			playerOmitLayer=~playerOmitLayer;
			// Physics.Raycast only hits 3D colliders, so the pause buttons need 3D colliders
			// within 1000 units of the camera.
			if(Physics.Raycast(ray,out hitObj ,1000.0f, playerOmitLayer))
			{
				Debug.Log(hitObj.transform.name);
			
				if(hitObj.transform.name == "levelPause")
				{
					
					currentObj = hitObj.transform.gameObject;
					currentObj.GetComponent<SpriteGlowHandler>().SetGlowSprite();
					Application.LoadLevel("LevelSelection");
					// timeScale is global and survives a scene load. Without this line the new
					// scene would start frozen.
					Time.timeScale = 1;
					CheckSound();
					Call7seasGoogleAd("B","Hide");
				}
				if(hitObj.transform.name == "retryPause")
				{
					currentObj = hitObj.transform.gameObject;
					currentObj.GetComponent<SpriteGlowHandler>().SetGlowSprite();
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel);
					CheckSound();
					Call7seasGoogleAd("B","Hide");
				}
				if(hitObj.transform.name == "continuePause")
				{
					CheckSound();
					currentObj = hitObj.transform.gameObject;
					currentObj.GetComponent<SpriteGlowHandler>().SetGlowSprite();
					Time.timeScale = 1;
					// Continue only hides the page through the Animator and the GameManager. It
					// does not reload anything.
					GetComponent<Animator>().SetInteger("Index",1);
					GameM.HidePausePage();
					Call7seasGoogleAd("B","Hide");
				}
				if(hitObj.transform.name == "soundOnPause")
				{
					SwitchSound(hitObj.transform.gameObject);
				}
			}
		}
	}
	public GameObject soundOBj;
	void CheckSound()
	{
		
		if(PlayerPrefs.GetString("IsSound","ON")=="ON")
		{
			AudioListener.volume =1;
			soundOBj.GetComponent<SpriteRenderer>().sprite = soundOn;
		}
		else
		{
			soundOBj.GetComponent<SpriteRenderer>().sprite = soundOff;
			AudioListener.volume =0;

		}
		
	}

	void SwitchSound(GameObject hitObj)
	{

		// A missing key counts as ON, as in CheckSound, so the first switch turns the sound off.
		if(PlayerPrefs.GetString("IsSound","ON")=="ON")
		{
			PlayerPrefs.SetString("IsSound","OFF");
			AudioListener.volume =0;
			hitObj.GetComponent<SpriteRenderer>().sprite = soundOff;
		}
		else
		{
			PlayerPrefs.SetString("IsSound","ON");
			AudioListener.volume =0;
			hitObj.GetComponent<SpriteRenderer>().sprite = soundOn;
		}
	}
	void Call7seasGoogleAd(string type,string callTo)
	{
		// If no JalvaTecAdCaller object is in the scene, ad calls do nothing.
		if(GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type, callTo);
		}
	}
}
