// Plain stand-in for 2D Toolkit (tk2d): a sprite keeps the name of its sprite, an alpha and a
// sorting order, and draws nothing; an animator steps its sprite through the clip frames that the
// scene gives; a button sends its message to its target when pressed.
using System;
using UnityEngine;

namespace tk2dRuntime.TileMap { }

public class tk2dSpriteDefinition
{
	public string name;
}

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteDefinition CurrentSprite = new tk2dSpriteDefinition ();
	public int SortingOrder;
	public float alpha = 1f;

	public void SetSprite (string name)
	{
		CurrentSprite.name = name;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string[] frames;
	public float fps;
	bool playing, paused;
	float clipTime;

	/// <summary>
	/// Starts the clip from its first frame, unless it is playing or paused already.
	/// </summary>
	public void Play ()
	{
		if (playing)
			return;
		playing = true;
		paused = false;
		clipTime = 0f;
		Show ();
	}

	public void Pause () { paused = true; }
	public void Resume () { paused = false; }

	void Update ()
	{
		if (!playing || paused)
			return;
		clipTime += Time.deltaTime;
		Show ();
	}

	void Show ()
	{
		GetComponent<tk2dSprite> ().SetSprite (frames [Math.Min ((int)(clipTime * fps), frames.Length - 1)]);
	}
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	public void Press ()
	{
		if (enabled)
			targetObject.SendMessage (messageName);
	}
}
