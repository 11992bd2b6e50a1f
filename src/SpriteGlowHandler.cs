using UnityEngine;

/// <summary>
/// Swaps between the normal and glow sprites; PausePage uses it for button press feedback.
/// </summary>
public class SpriteGlowHandler : MonoBehaviour {
	public Sprite normalSprite,glowSprite;
	// Use this for initialization
	void Start () {
	
	}
	public void SetNormalSprite()
	{
		GetComponent<SpriteRenderer>().sprite =normalSprite;
	}
	public void SetGlowSprite()
	{
		GetComponent<SpriteRenderer>().sprite = glowSprite;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
