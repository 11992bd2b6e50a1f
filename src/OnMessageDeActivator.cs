using UnityEngine;

public class OnMessageDeActivator : MonoBehaviour {
	public GameObject[] objToDeActive;
	public GameObject[] objToActive;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Entries are not null-checked, so an empty slot throws and stops the loop partway.
	/// </summary>
	public void DeActiveObj()
	{
		for(int i =0;i<objToDeActive.Length;i++)
		{
			objToDeActive[i].SetActive(false);
		}
	}
	public void ActiveObj()
	{
		for(int i =0;i<objToActive.Length;i++)
		{
			objToActive[i].SetActive(true);
		}
	}
}
