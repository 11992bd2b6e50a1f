using UnityEngine;

public class MessageActiver : MonoBehaviour {
	public TeamWorkMessage team;
	void Start () {
		
	}
	/// <summary>
	/// No caller is shown here; turns on the linked TeamWorkMessage when it runs.
	/// </summary>
	void ActiveMessage(){
		team.enabled=true;
	}
	void Update () {
		
	}
}
