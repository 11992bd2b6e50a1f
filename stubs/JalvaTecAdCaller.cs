// Stand-in for the ad, leaderboard and rating bridge: the five calls the scripts make, each printed
// as "ad METHOD ARGS". No ad, leaderboard or store is reached.
using UnityEngine;

public class JalvaTecAdCaller : MonoBehaviour
{
	public void Call7seasGoogleAd (string type, string callTo)
	{
		Debug.Log ("ad Call7seasGoogleAd " + type + " " + callTo);
	}

	public void Call7seasGPSPushScore (string type, int value)
	{
		Debug.Log ("ad Call7seasGPSPushScore " + type + " " + value);
	}

	public void Call7seasGPSService (string type)
	{
		Debug.Log ("ad Call7seasGPSService " + type);
	}

	public void Call7seasMoreGames ()
	{
		Debug.Log ("ad Call7seasMoreGames");
	}

	public void Call7seasRatePage ()
	{
		Debug.Log ("ad Call7seasRatePage");
	}
}
