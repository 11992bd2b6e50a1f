// Replacement for the iTween tweening library: the two calls the scripts make, iTween.Hash and
// iTween.MoveTo, moving the object frame by frame with the one ease the scripts name.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	float elapsed;
	bool moving;
	Vector3 from;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	/// <summary>Moves the object's x, y and z given to the values given, over "time" seconds after "delay".</summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		target.AddComponent<iTween> ().args = args;
	}

	float Number (string key, float otherwise)
	{
		return args.ContainsKey (key) ? System.Convert.ToSingle (args [key]) : otherwise;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float delay = Number ("delay", 0), time = Number ("time", 1);
		if (elapsed < delay)
			return;
		if (!moving) {
			moving = true;
			from = transform.position;
		}
		float t = time <= 0 ? 1 : Mathf.Clamp01 ((elapsed - delay) / time);
		// easeOutQuint; any other ease moves linearly.
		float eased = (string)args ["easetype"] == "easeOutQuint" ? 1 - (1 - t) * (1 - t) * (1 - t) * (1 - t) * (1 - t) : t;
		Vector3 to = new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
		transform.position = Vector3.Lerp (from, to, eased);
		if (t >= 1)
			Destroy (this);
	}
}
