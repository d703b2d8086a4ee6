using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes in build order, built as the editor would have saved them: the objects that each
/// script and Drag.cs find, with the plain components they use. The scene's script sits on an
/// object named after the scene.
/// </summary>
public static class Scenes
{
	class Scene
	{
		public string name;
		public Type script;
		// Objects: -name starts scaled to zero, ~name starts with alpha 0.
		public string objects = "";
		// Buttons: name, or name:message where the message differs.
		public string buttons = "";
		public string drags = "";
		// Tween ids that reveal an object, as "id object"; an id alone gets a bare object of that name.
		public string tweens = "";
		// Idle loops that play from the start, as "id object".
		public string idle = "";
		public bool pause;
	}

	const string Mixing = "bowl f1 f2 wat wp www -wl dr sug ss -sl sy bul -syl co mg star -mixl bls";
	const string Moulding = "f1 co mg star ~candy pi ps";
	const string Freezing = "frig fdd star co mg f1 fopen b D cl ~dor2 don bar m";
	const string Decoration = "-eye -candy -stick -spr -sau co mg star P";
	const string Eating = "candy eye spr sau co mg";

	static readonly Scene[] table = {
		new Scene { name = "MainMenu", script = typeof (MainMenu), objects = "botal ball", buttons = "play moregames privicy" },
		new Scene { name = "selection" },
		new Scene { name = "lollipop", script = typeof (lollipop), objects = Mixing, buttons = "water suger syrup next", drags = "mixer", tweens = "1 suger, 2 syrup, 3 mixer, 10 next", pause = true },
		new Scene { name = "moulding", script = typeof (moulding), objects = Moulding + " f2 stick", buttons = "next", drags = "pipe s1", tweens = "1 s1, 2 next", pause = true },
		new Scene { name = "freezing", script = typeof (freezing), objects = Freezing + " f3 loli", buttons = "dor1:freez next", tweens = "20, 2 next", pause = true },
		new Scene { name = "decoration", script = typeof (decoration), objects = Decoration, buttons = "next", tweens = "3, 4, 5, 2 next", pause = true },
		new Scene { name = "eatcandy", script = typeof (eatcandy), objects = Eating, buttons = "home replay rateus" },
		new Scene { name = "chocolate", script = typeof (chocolate), objects = Mixing, buttons = "water suger chock next", drags = "mixer1", tweens = "1 suger, 2 chock, 3 mixer1, 10 next", pause = true },
		new Scene { name = "chocolatemoulding", script = typeof (chocolatemoulding), objects = Moulding, buttons = "next", drags = "pipe1", tweens = "2 next", pause = true },
		new Scene { name = "chocolatefreezing", script = typeof (chocolatefreezing), objects = Freezing + " f3 loli1 ~bar1", buttons = "dor1:freez next", tweens = "20, 2 next", pause = true },
		new Scene { name = "chocolatedecoration", script = typeof (chocolatedecoration), objects = Decoration, buttons = "next", tweens = "3, 4, 5, 2 next", pause = true },
		new Scene { name = "eatchocolate", script = typeof (eatchocolate), objects = Eating, buttons = "home replay rateus" },
		new Scene { name = "jelly", script = typeof (jelly), objects = Mixing + " f", buttons = "water suger powder next", drags = "mixer2", tweens = "1 suger, 2 powder, 3 mixer2, 10 next", idle = "11 water, 12 suger, 13 powder", pause = true },
		new Scene { name = "jellymoulding", script = typeof (jellymoulding), objects = Moulding, buttons = "next", drags = "pipe2", tweens = "2 next", pause = true },
		new Scene { name = "jellyfreezing", script = typeof (jellyfreezing), objects = Freezing + " f2 loli2", buttons = "dor1:freez next", tweens = "20, 2 next", pause = true },
		new Scene { name = "jellydecoration", script = typeof (jellydecoration), objects = Decoration, buttons = "next", tweens = "3, 4, 5, 2 next", pause = true },
		new Scene { name = "eatjelly", script = typeof (eatjelly), objects = Eating, buttons = "home replay rateus" },
	};

	public static readonly string[] names = table.Select (s => s.name).ToArray ();

	// What an object of that name is made of, in whichever scene it stands.
	static readonly string[] sounds = { "wat", "dr", "f", "mg", "bls", "ps", "fdd", "fopen", "cl", "don" };
	static readonly string[] particles = { "wp", "www", "sug", "ss", "sy", "bul", "co", "star", "pi", "b", "m" };
	static readonly string[] hints = { "f1", "f2", "f3" };
	static readonly string[] animated = { "water", "suger", "syrup", "chock", "powder", "mixer", "mixer1", "mixer2", "mixl" };
	static readonly string[] sprites = { "candy", "stick", "eye", "spr", "sau", "dor1", "dor2", "bar1", "loli", "loli1", "loli2", "mixl" };
	static readonly Dictionary<string, Vector3> sizes = new Dictionary<string, Vector3> {
		{ "candy", new Vector3 (0.8f, 0.8f) }, { "stick", new Vector3 (0.3f, 0.8f) }, { "frig", new Vector3 (2f, 3f) },
	};
	static readonly Dictionary<string, Vector3> places = new Dictionary<string, Vector3> {
		{ "bowl", new Vector3 (0.35f, -6f) }, { "mixer", new Vector3 (2f, 1.4f) }, { "mixer1", new Vector3 (2f, 1.4f) }, { "mixer2", new Vector3 (2f, 1.4f) },
		{ "pipe", new Vector3 (1.5f, 2f) }, { "pipe1", new Vector3 (1.5f, 1.5f) }, { "pipe2", new Vector3 (1.5f, 1.5f) }, { "s1", new Vector3 (1.5f, -1f) },
		{ "candy", new Vector3 (-0.3f, 0.4f) }, { "stick", new Vector3 (-0.3f, -0.3f) }, { "frig", new Vector3 (-0.026f, 6f) },
		{ "loli", new Vector3 (2f, -1.5f) }, { "loli1", new Vector3 (2f, -1.5f) }, { "loli2", new Vector3 (2f, -1.5f) }, { "PauseBtn", new Vector3 (-4f, 2.5f) },
	};

	public static void Build (int index)
	{
		Scene scene = table [index];
		GameObject holder = new GameObject (scene.name);
		if (scene.script != null)
			holder.AddComponent (scene.script);
		foreach (string word in Words (scene.objects, ' ')) {
			GameObject g = Get (word.TrimStart ('-', '~'));
			if (word [0] == '-')
				g.transform.localScale = Vector3.zero;
			if (word [0] == '~')
				g.GetComponent<tk2dSprite> ().alpha = 0f;
		}
		foreach (string word in Words (scene.buttons, ' ')) {
			string[] button = word.Split (':');
			Button (Get (button [0]), holder, button [button.Length - 1]);
		}
		foreach (string word in Words (scene.drags, ' '))
			Get (word).AddComponent<Drag> ();
		foreach (string[] tween in Words (scene.tweens, ',').Select (w => w.Split (' '))) {
			Transform t = Get (tween [tween.Length - 1]).transform;
			t.localScale = Vector3.zero;
			t.DOScale (Vector3.one, 0.5f).SetId (tween [0]).Pause ();
		}
		foreach (string[] tween in Words (scene.idle, ',').Select (w => w.Split (' '))) {
			Transform t = Get (tween [1]).transform;
			t.DOMoveY (t.position.y + 0.1f, 0.5f).SetLoops (-1, LoopType.Yoyo).SetId (tween [0]);
		}
		if (scene.pause)
			PauseMenu ();
	}

	/// <summary>
	/// PauseBtn with its six buttons as children, their colliders off until the menu opens.
	/// </summary>
	static void PauseMenu ()
	{
		GameObject pauseBtn = Get ("PauseBtn");
		pauseBtn.AddComponent<Pause_Menu_New> ();
		pauseBtn.AddComponent<Links_Fun> ().facebook = "https://www.facebook.com/example.studio";
		Button (pauseBtn, pauseBtn, "pause");
		foreach (string[] child in Words ("rate back home restart close fb:facebook", ' ').Select (w => w.Split (':'))) {
			GameObject g = Get (child [0]);
			g.transform.SetParent (pauseBtn.transform);
			g.transform.localPosition = Vector3.zero;
			g.AddComponent<BoxCollider> ().enabled = false;
			Button (g, pauseBtn, child [child.Length - 1]);
		}
	}

	static void Button (GameObject g, GameObject target, string message)
	{
		tk2dButton button = g.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
	}

	static GameObject Get (string name)
	{
		GameObject g = Player.objects.FirstOrDefault (o => o.name == name);
		if (g != null)
			return g;
		g = new GameObject (name);
		if (places.ContainsKey (name))
			g.transform.position = places [name];
		if (sounds.Contains (name))
			g.AddComponent<AudioSource> ();
		if (particles.Contains (name))
			g.AddComponent<ParticleSystem> ();
		if (hints.Contains (name))
			g.AddComponent<SpriteRenderer> ().enabled = name == "f1";
		if (animated.Contains (name))
			g.AddComponent<Animator> ().enabled = false;
		if (sprites.Contains (name))
			g.AddComponent<tk2dSprite> ();
		if (sizes.ContainsKey (name))
			g.AddComponent<Renderer> ().size = sizes [name];
		if (name == "mixl") {
			tk2dSpriteAnimator animator = g.AddComponent<tk2dSpriteAnimator> ();
			animator.frames = new [] { "mix1", "mix2", "mix3", "mix4", "mix5" };
			animator.fps = 1f;
		}
		if (name == "P")
			g.AddComponent<ScrollRect> ();
		return g;
	}

	static IEnumerable<string> Words (string text, char separator)
	{
		return text.Split (separator, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
	}
}
