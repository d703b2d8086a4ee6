using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the game's scripts: loads scene 0, then runs typed commands.
/// </summary>
public class Host
{
	public Host ()
	{
		Player.levels = Scenes.names;
		Player.build = Scenes.Build;
		Load (0);
	}

	public void Run (string line)
	{
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		switch (w [0]) {
		case "scene":
			int index;
			if (!int.TryParse (w [1], out index))
				index = Array.IndexOf (Player.levels, w [1]);
			if (index < 0 || index >= Player.levels.Length)
				Console.WriteLine ("no scene " + w [1]);
			else
				Load (index);
			break;
		case "tap":
			GameObject tapped = Reach (w [1]);
			tk2dButton button = tapped == null ? null : tapped.GetComponent<tk2dButton> ();
			if (button != null)
				button.Press ();
			else if (tapped != null)
				Console.WriteLine (w [1] + " has no button");
			break;
		case "drag":
			Drag (w [1], new Vector3 (Number (w [2]), Number (w [3])), w.Length > 4 ? Number (w [4]) : 0f);
			break;
		case "send":
			GameObject holder = GameObject.Find (Player.levels [Application.loadedLevel]);
			holder.SendMessage (w [1], w.Length > 2 ? new Sprite { name = w [2] } : null);
			break;
		case "key":
			KeyCode key;
			if (!Enum.TryParse (w [1], true, out key)) {
				Console.WriteLine ("no key " + w [1]);
				break;
			}
			Input.keys.Add (key);
			Player.Frame ();
			Input.keys.Clear ();
			Input.lastFrame.Clear ();
			break;
		case "wait":
			for (int frames = (int)Math.Round (Number (w [1]) / Time.deltaTime); frames > 0; frames--)
				Player.Frame ();
			break;
		case "show":
			Show (w [1]);
			break;
		default:
			Console.WriteLine ("unknown command " + w [0]);
			break;
		}
	}

	/// <summary>
	/// Loads the scene and runs its first frame, where its Start runs before any input can come.
	/// </summary>
	static void Load (int index)
	{
		Player.Load (index);
		Player.Frame ();
	}

	/// <summary>
	/// Presses NAME, moves the pointer to the point over 0.5 s, holds it there, and lets go.
	/// </summary>
	void Drag (string name, Vector3 to, float seconds)
	{
		GameObject g = Reach (name);
		if (g == null)
			return;
		Func<bool> held = () => Player.objects.Contains (g) && g.GetComponent<Drag> () != null;
		if (!held ()) {
			Console.WriteLine (name + " has no Drag");
			return;
		}
		Vector3 from = g.transform.position;
		Input.mousePosition = from;
		g.SendMessage ("OnMouseDown");
		int moving = (int)Math.Round (0.5f / Time.deltaTime);
		int frames = moving + (int)Math.Round (seconds / Time.deltaTime);
		for (int frame = 1; frame <= frames && held (); frame++) {
			Input.mousePosition = from + (to - from) * Math.Min (1f, (float)frame / moving);
			g.SendMessage ("OnMouseDrag");
			Player.Frame ();
		}
		if (held ())
			g.SendMessage ("OnMouseUp");
	}

	/// <summary>
	/// A tap or drag reaches an active object that is not scaled to zero and whose collider, if
	/// it has one, is on.
	/// </summary>
	static GameObject Reach (string name)
	{
		GameObject g = GameObject.Find (name);
		BoxCollider collider = g == null ? null : g.GetComponent<BoxCollider> ();
		if (g == null)
			Console.WriteLine ("no " + name + " in the scene");
		else if (g.transform.localScale.x * g.transform.localScale.y == 0f || collider != null && !collider.enabled)
			Console.WriteLine (name + " cannot be reached");
		else
			return g;
		return null;
	}

	static void Show (string name)
	{
		GameObject g = Player.objects.FirstOrDefault (o => o.name == name);
		if (g == null) {
			Console.WriteLine ("no " + name + " in the scene");
			return;
		}
		List<string> on = new List<string> ();
		if (On (g.GetComponent<AudioSource> (), a => a.isPlaying))
			on.Add ("sound");
		if (On (g.GetComponent<ParticleSystem> (), p => p.isPlaying))
			on.Add ("particles");
		if (On (g.GetComponent<tk2dButton> (), b => b.enabled))
			on.Add ("button");
		if (On (g.GetComponent<BoxCollider> (), c => c.enabled))
			on.Add ("collider");
		if (g.GetComponent<Drag> () != null)
			on.Add ("Drag");
		if (On (g.GetComponent<SpriteRenderer> (), r => r.enabled))
			on.Add ("renderer");
		tk2dSprite sprite = g.GetComponent<tk2dSprite> ();
		Console.WriteLine (name + (g.activeInHierarchy ? " active" : " inactive") + " position " + g.transform.position + " scale " + g.transform.localScale
			+ (sprite == null ? "" : string.Format (" sprite {0} alpha {1:F2}", sprite.CurrentSprite.name ?? "none", sprite.alpha))
			+ " on: " + (on.Count == 0 ? "nothing" : string.Join (" ", on)));
	}

	static bool On<T> (T component, Func<T, bool> on) where T : class
	{
		return component != null && on (component);
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}
}
