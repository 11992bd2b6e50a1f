// The example player: does the engine's part. It registers the layer, the scenes and the assets,
// starts the game, runs the frames and turns typed commands into the player's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public class Player
{
	const float FrameTime = 1 / 60f;
	readonly TextWriter output;

	public Player (TextWriter output)
	{
		this.output = output;
	}

	/// <summary>A fresh launch at the scene given.</summary>
	public void Start (string scene)
	{
		Host.Reset ();
		Host.Output = output;
		ResetStatics ();
		Host.AddLayer ("IgnoreRaycast", 8);
		Layout.Register ();
		GameObject bridge = new GameObject ("JalvaTecAdCaller");
		bridge.AddComponent<JalvaTecAdCaller> ();
		UnityEngine.Object.DontDestroyOnLoad (bridge);
		// A level started at once is played as if level selection had chosen it.
		int level;
		if (scene.StartsWith ("Level") && int.TryParse (scene.Substring (5), out level))
			PlayerPrefs.SetInt ("Level", level);
		Host.LoadScene (scene);
	}

	/// <summary>The scripts' static fields start at their defaults, as in a new process.</summary>
	static void ResetStatics ()
	{
		foreach (Type type in typeof(GameManager).Assembly.GetTypes ())
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
	}

	public void Frames (int count)
	{
		for (int i = 0; i < count && !Ended; i++)
			Host.Frame (FrameTime);
	}

	/// <summary>The game has quit: no frame runs after the one it quit in.</summary>
	public bool Ended {
		get { return Host.Quit; }
	}

	public void Run (string line)
	{
		string[] words = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try {
			Command (words);
		} catch (ArgumentException e) {
			output.WriteLine (e.Message);
		}
	}

	void Command (string[] w)
	{
		switch (w [0]) {
		case "click":
			Vector3 p = w.Length == 3 ? new Vector3 (Number (w [1]), Number (w [2]), 0) : ScreenPoint (Find (w [1]));
			Host.MoveMouse (p.x, p.y);
			Host.Press ();
			Frames (1);
			Host.Release ();
			Frames (1);
			break;
		case "drag":
			float x1 = Number (w [1]), y1 = Number (w [2]), x2 = Number (w [3]), y2 = Number (w [4]);
			Host.MoveMouse (x1, y1);
			Host.Press ();
			Frames (1);
			for (int i = 1; i <= 10; i++) {
				Host.MoveMouse (x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10);
				Frames (1);
			}
			Host.Release ();
			Frames (1);
			break;
		case "key":
			Host.Key ((KeyCode)Enum.Parse (typeof(KeyCode), w [1]));
			Frames (1);
			break;
		case "wait":
			Frames ((int)Math.Round (Number (w [1]) * 60));
			break;
		case "touch":
			GameObject a = w.Length == 3 ? Find (w [1]) : GameObject.FindWithTag ("SoccerBall");
			if (!a)
				throw new ArgumentException ("no ball");
			Host.Contact (a, Find (w [w.Length - 1]));
			Frames (1);
			break;
		case "scroll":
			CameraScroller scroller = UnityEngine.Object.FindObjectOfType<CameraScroller> ();
			scroller.container.anchoredPosition += new Vector2 (Number (w [1]), 0);
			scroller.CameraPosUpdate ();
			Frames (1);
			break;
		case "background":
			Host.ApplicationPause (true);
			Frames (1);
			break;
		case "screen":
			Host.SetScreen ((int)Number (w [1]), (int)Number (w [2]));
			break;
		case "look":
			Look ();
			break;
		default:
			throw new ArgumentException ("unknown command " + w [0]);
		}
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	/// <summary>An active object by name, or by a path of names such as Team2/MyPlayer1.</summary>
	public static GameObject Find (string path)
	{
		string[] names = path.Split ('/');
		foreach (GameObject go in Host.ActiveObjects ()) {
			Transform t = go.transform;
			int i = names.Length - 1;
			while (i >= 0 && t != null && t.name == names [i]) {
				t = t.parent;
				i--;
			}
			if (i < 0)
				return go;
		}
		throw new ArgumentException ("no object " + path);
	}

	/// <summary>A GUITexture's screen rect centre, else the object's point in the camera that sees it.</summary>
	static Vector3 ScreenPoint (GameObject go)
	{
		GUITexture gui = go.GetComponent<GUITexture> ();
		if (gui) {
			Rect r = gui.GetScreenRect ();
			return new Vector3 (r.x + r.width / 2, r.y + r.height / 2, 0);
		}
		foreach (GameObject c in Host.ActiveObjects ()) {
			Camera cam = c.GetComponent<Camera> ();
			if (!cam || !cam.enabled)
				continue;
			Vector3 s = cam.WorldToScreenPoint (go.transform.position);
			if (s.x >= 0 && s.x <= Screen.width && s.y >= 0 && s.y <= Screen.height)
				return s;
		}
		throw new ArgumentException ("no camera sees " + go.name);
	}

	void Look ()
	{
		output.WriteLine ("scene " + Host.SceneName);
		List<string> lines = new List<string> ();
		Dictionary<string, int> counts = new Dictionary<string, int> ();
		foreach (GameObject go in Host.ActiveObjects ()) {
			string line = "  " + go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent)
				line = "  " + t.name + "/" + line.Substring (2);
			line += " at " + Round (go.transform.position.x) + " " + Round (go.transform.position.y);
			string angle = Round (go.transform.eulerAngles.z);
			if (angle != "0")
				line += " rot " + angle;
			GUIText text = go.GetComponent<GUIText> ();
			TextMesh mesh = go.GetComponent<TextMesh> ();
			if (text || mesh)
				line += " \"" + (text ? text.text : mesh.text).Replace ("\n", "\\n") + "\"";
			SpriteRenderer sprite = go.GetComponent<SpriteRenderer> ();
			GUITexture gui = go.GetComponent<GUITexture> ();
			Renderer renderer = go.GetComponent<Renderer> ();
			if (sprite && sprite.enabled && sprite.sprite)
				line += " sprite " + sprite.sprite.name;
			else if (gui && gui.texture)
				line += " texture " + gui.texture.name;
			else if (renderer && renderer.enabled && renderer.material)
				line += " material " + renderer.material.name;
			UnityEngine.UI.Image image = go.GetComponent<UnityEngine.UI.Image> ();
			if (image)
				line += " fill " + Round (image.fillAmount);
			if (!counts.ContainsKey (line))
				lines.Add (line);
			counts [line] = counts.ContainsKey (line) ? counts [line] + 1 : 1;
		}
		foreach (string line in lines)
			output.WriteLine (counts [line] > 1 ? line + " (x" + counts [line] + ")" : line);
	}

	/// <summary>At most two decimals, no trailing zeros, never -0.</summary>
	static string Round (float value)
	{
		return (Math.Round ((double)value, 2) + 0.0).ToString (CultureInfo.InvariantCulture);
	}
}
