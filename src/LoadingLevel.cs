/*
 * Runs a loading screen that shows and requests ads, fills the screen with the background, scales
 * the loading label from a 1280x800 design, animates dots, places the menu music at the camera,
 * and then loads the level numbered by the saved "Level" preference.
 */
using UnityEngine;
using System.Collections;

public class LoadingLevel : MonoBehaviour 
{
	public GUITexture bg;
	public GUITexture loadingText;
	public GUIText dotText;
	
	float designWidth = 1280;
	float designHeight = 800;
	
	void Start()
	{
		Call7seasGoogleAd("B", "Show");
		
		bg.pixelInset = new Rect(0,0, Screen.width, Screen.height);
		
		Call7seasGoogleAd("F", "Request");
		
		//setting 
		SizeTo(loadingText, 204, 42);
		dotText.fontSize = Screen.width / 24;
		
		StartCoroutine(DotText());	
		
		LoadSound();
	}
	
	void LoadSound()
	{
		// Instantiate names its copy "MenuBgSound(Clone)", so this lookup reuses an existing
		// instance rather than creating a second one.
		if(GameObject.Find("MenuBgSound(Clone)") == null)
		{
			GameObject go = Instantiate(Resources.Load("MenuBgSound")) as GameObject;
			go.transform.position = Camera.main.transform.position;
		}
		else
		{
			GameObject.Find("MenuBgSound(Clone)").transform.position = Camera.main.transform.position;
		}
		
	}
	
	IEnumerator DotText()
	{
		dotText.text = string.Empty;
		yield return new WaitForSeconds(0);
		for(int i = 0; i < 4; i++)
		{
			yield return new WaitForSeconds(0.1f);
			dotText.text += ".";			
		}
		// Each pass starts a fresh dot cycle, while this one waits three seconds and then loads
		// the level.
		StartCoroutine(DotText());
		yield return new WaitForSeconds(3f);
		
		Application.LoadLevel("Level"+PlayerPrefs.GetInt("Level"));
	}
	
	void Call7seasGoogleAd(string type, string callTo)
	{
		// If no ad caller object is present, the call is skipped.
		if(GameObject.Find("JalvaTecAdCaller"))
		{
			GameObject.Find("JalvaTecAdCaller").GetComponent<JalvaTecAdCaller>().Call7seasGoogleAd(type, callTo);
		}
	}
	
	void Update()
	{
	}
	
	void SizeTo(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		// On a 2560-pixel-wide screen, 204/1280 gives a width of 408 pixels.
		guitextureName.pixelInset = new Rect(0, 0, Screen.width*(textureWidth/designWidth), Screen.height*(textureHeight/designHeight));
	}
}
