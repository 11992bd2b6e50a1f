using UnityEngine;

public class MenuBgSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Survive scene loads so the music continues.
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnLevelWasLoaded(int level)
	{
		// Scenes without an active "GameManager" object keep the music.
		if(GameObject.Find("GameManager"))	{
			Destroy(gameObject);			
		}

	}
}
