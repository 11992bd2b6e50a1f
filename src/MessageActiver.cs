using UnityEngine;

public class MessageActiver : MonoBehaviour {
	public TeamWorkMessage team;
	void Start () {
		
	}
	/// <summary>
	/// Turns on the linked TeamWorkMessage; no script calls it.
	/// </summary>
	void ActiveMessage(){
		team.enabled=true;
	}
	void Update () {
		
	}
}
