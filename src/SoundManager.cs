/*
 * Mutes or unmutes all audio through AudioListener.volume. It restores the stored IsSound setting
 * on Awake and flips it when the mouse is pressed inside this object's GUITexture.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	public Texture2D soundOn,soundOff;
	void Awake()
	{
		CheckSound();
	}
	void CheckSound()
	{
		
		if(PlayerPrefs.GetString("IsSound","ON")=="ON")
		{
			AudioListener.volume=1;
			GetComponent<GUITexture>().texture = soundOn;
		}
		else{
			AudioListener.volume=0;
			GetComponent<GUITexture>().texture = soundOff;
		}
		
	}
	void SwitchSound()
	{

		// A missing key counts as ON, so the first press turns sound off.
		if(PlayerPrefs.GetString("IsSound","ON")=="ON")
		{
			PlayerPrefs.SetString("IsSound","OFF");
			AudioListener.volume=0;
			GetComponent<GUITexture>().texture = soundOff;
		}
		else{
			PlayerPrefs.SetString("IsSound","ON");
			AudioListener.volume=1;
			GetComponent<GUITexture>().texture = soundOn;

		}
		
		
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		ButtonClick();
	}
	void ButtonClick()
	{
		// The press must start inside the texture's screen rectangle. Input.mousePosition and
		// GetScreenRect both use pixel coordinates.
		if(GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition))
			if(Input.GetMouseButtonDown(0))
			{
			SwitchSound();
			}
	}
}
