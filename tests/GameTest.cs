using System;
using System.IO;
using UnityEngine;
using Xunit;

// One scene is loaded at a time, so the tests take turns.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the host example's command runner, as a player would.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter ();
	readonly Host host;

	protected GameTest ()
	{
		Console.SetOut (output);
		host = new Host ();
	}

	/// <summary>
	/// Runs the commands and returns what they printed.
	/// </summary>
	protected string Run (params string[] commands)
	{
		int start = output.GetStringBuilder ().Length;
		foreach (string command in commands)
			host.Run (command);
		return output.ToString ().Substring (start);
	}

	protected static T Get<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }
	protected static Transform At (string name) { return GameObject.Find (name).transform; }
	protected static float Scale (string name) { return At (name).localScale.x; }
	protected static string Sprite (string name) { return Get<tk2dSprite> (name).CurrentSprite.name; }
}
