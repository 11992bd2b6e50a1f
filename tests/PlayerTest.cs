// Tests run the game through the example player, one fresh launch a test, never in parallel:
// the engine stand-in and the scripts keep static state.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class PlayerTest
{
	readonly StringWriter output = new StringWriter ();
	protected readonly Player player;

	protected PlayerTest ()
	{
		player = new Player (output);
	}

	protected void Start (string scene)
	{
		player.Start (scene);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Run (params string[] commands)
	{
		int from = output.ToString ().Length;
		foreach (string command in commands)
			player.Run (command);
		string printed = output.ToString ().Substring (from);
		Assert.DoesNotContain ("Exception", printed);
		return printed;
	}

	/// <summary>Holds the mouse button down at a screen point for one frame.</summary>
	protected void Press (float x, float y)
	{
		Host.MoveMouse (x, y);
		Host.Press ();
		player.Frames (1);
	}

	protected static GameObject Obj (string path)
	{
		return Player.Find (path);
	}

	protected static bool Shown (string path)
	{
		try {
			return Player.Find (path);
		} catch (System.ArgumentException) {
			return false;
		}
	}
}
