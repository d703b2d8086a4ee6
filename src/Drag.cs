/*
 * Moves a clicked object with the mouse and, depending on the GameObject's name, runs one step of
 * a food-making scene: working the mixer over the bowl, holding a pipe over the candy, dropping s1
 * on the stick, or dropping a treat on the frig object. OnMouseDown stores the start position and
 * the grab offset. OnMouseDrag moves the object every frame, runs the branch whose name matches,
 * and checks whether that step is done. OnMouseUp stops that branch's ongoing effects and puts the
 * object back. Every scene object is looked up by name on each call, so all those names must exist
 * in the scene.
 */
using System;
using UnityEngine;
using DG.Tweening;
using tk2dRuntime.TileMap;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider, so this
/// attribute makes sure one is added.
/// </summary>
[RequireComponent(typeof(BoxCollider))]   

public class Drag : MonoBehaviour {
	
	/// <summary>
	/// Each event is raised at the end of its mouse phase, after the built-in handling. The null
	/// checks mean having no subscribers is fine.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Only its z is ever read. It is the depth passed to ScreenToWorldPoint, and OnMouseDown and
	/// OnMouseDrag use the same depth, so the offset taken on press stays consistent while
	/// dragging.
	/// </summary>
	private Vector3 screenPoint;

	/// <summary>
	/// Holds the vector from the cursor's world point to the object at press time. Example: with
	/// the object at (1,2) and the cursor at (0.5,2), the offset is (0.5,0). Moving the cursor to
	/// (1.5,2) then puts the object at (2,2), so the grab point is kept instead of the pivot
	/// snapping to the cursor.
	/// </summary>
	private Vector3 offset; 

	/// <summary>
	/// Holds the position at press time. OnMouseUp restores it, and the pipe and pipe2 branches
	/// restore it whenever the tube leaves the candy bounds.
	/// </summary>
	private Vector3 pos;

	void OnMouseDown() {

		pos = transform.position;
		// This must be computed on press, before any drag frame, because OnMouseDrag adds it to
		// every cursor position.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); 
		Cursor.visible = true;
		if(ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	
	/// <summary>
	/// Runs every frame while the button is held. The object first follows the cursor, then the
	/// branch matching its name may clamp it, move it back, or finish the step. Each name is
	/// distinct, so only one branch acts.
	/// </summary>
	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z); 
		Vector3 curPosition = (Camera.main.ScreenToWorldPoint(curScreenPoint)) + offset; 
		transform.position = curPosition;
		// Hides the f2 sprite and keeps the mixer inside a fixed band. Example: a cursor point of
		// (3.0, 1.0) is clamped to (2.3, 1.3).
		if (gameObject.transform.name == "mixer") {
			GameObject.Find ("f2").GetComponent <SpriteRenderer> ().enabled = false;
			curPosition.x = Mathf.Clamp(curPosition.x, -1.667438f, 2.3f);
			curPosition.y = Mathf.Clamp(curPosition.y, 1.3f, 1.5f);
			transform.position = curPosition;
			Debug.Log ("in drage");
			// The bowl animation reaching sprite "mix4" marks whipping as done: the mixer stops,
			// sounds and confetti play, and the mixer flies up and then off screen. Its Drag is
			// removed, so these calls run once and the drag ends here.
			if (GameObject.Find ("mixl").GetComponent <tk2dSprite> ().CurrentSprite.name == "mix4") {
				Destroy (GameObject.Find ("mixer").GetComponent <Drag> ());
				GameObject.Find ("mixer").GetComponent <Animator> ().enabled = false;
				GameObject.Find ("mixl").GetComponent <Animator> ().enabled = false;
				GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Pause ();
				GameObject.Find ("bls").GetComponent<AudioSource> ().Pause ();
				GameObject.Find ("bul").GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.3f);
				GameObject.Find ("mixer").transform.DOMove (new Vector3 (0.2516535f, 2.846295f), 0.5f);
				GameObject.Find ("mixer").transform.DOMoveX (10f, 0.5f).SetDelay (1.5f);
				DOTween.Play ("10");
			} else {
				// The isPlaying check is needed because Play restarts a clip from the start.
				// Calling it on every drag frame would keep resetting the sound.
				if (!GameObject.Find ("bls").GetComponent <AudioSource> ().isPlaying) {
					GameObject.Find ("bls").GetComponent <AudioSource> ().Play ();
				}
				GameObject.Find ("bul").GetComponent <ParticleSystem> ().Play ();
				GameObject.Find ("mixer").GetComponent <Animator> ().enabled = true;
				GameObject.Find ("mixl").GetComponent <Animator> ().enabled = true;
				GameObject.Find ("bul").GetComponent <ParticleSystem> ().Play ();
				// Shows mixl at full scale and shrinks wl, sl and syl to zero over 0.2 s. Because
				// this runs on every drag frame, the tweens are restarted while the drag goes on.
				GameObject.Find ("mixl").transform.DOScale (new Vector3 (1f, 1f, 1f), 0.2f);
				GameObject.Find ("wl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.2f);
				GameObject.Find ("sl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.2f);
				GameObject.Find ("syl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.2f);
				// Resume clears the pause that OnMouseUp put on the mixl animator, so the bowl
				// animation continues from where it stopped.
				GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Resume ();
			}
			// Resets the local to where the object actually ended up after clamping.
			curPosition = transform.position;
		}

		// Clamps the pipe to its range and then tests it against the candy's renderer bounds. All
		// four comparisons are strict, so a point exactly on an edge counts as outside and sends
		// the pipe back to pos.
		if (gameObject.transform.name == "pipe") {
			GameObject.Find ("f1").GetComponent <SpriteRenderer> ().enabled = false;
			curPosition.x = Mathf.Clamp(curPosition.x, -0.704f, 0.151f);
			curPosition.y = Mathf.Clamp(curPosition.y, 0.57f, 0.8f);
			transform.position	= curPosition;
		
			if (curPosition.x > GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.min.x) {

				if (curPosition.y > GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.min.y) {

					if (curPosition.x < GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.max.x) {

						if (curPosition.y < GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.max.y) {
							Debug.Log ("In drage ");

							// Particles keep playing after the first contact, so this block runs
							// once per contact. OnMouseUp stops pi, which lets the next contact
							// enter it again.
							if (!GameObject.Find ("pi").GetComponent <ParticleSystem> ().isPlaying) {
								GameObject.Find ("pi").GetComponent <ParticleSystem> ().Play ();
								GameObject.Find ("ps").GetComponent <AudioSource> ().Play ();
								// The candy's alpha tween is used as a timer: after 0.5 s delay
								// and 8 s, comp ends the step. The second 10 s fade runs alongside
								// it. Letting go pauses both tweens via DOPause in OnMouseUp, and
								// the next pass plays them on, so the fill only advances while the
								// tube stays over the candy.
								if (GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOPlay () == 0) {
									// This line is reached only when DOPlay found no candy tweens
									// to play, which happens on the first contact. On later
									// contacts, DOPlay itself resumes the two paused fades.
									GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOFade (1, 8f).SetDelay (0.5f).OnComplete (comp);
									GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOFade (1, 10f).Play ();
								}
							}
						} else
							transform.position = pos;
					} else
						transform.position = pos;
				} else
					transform.position = pos;
			} else {
				// Outside the candy, the pipe is put back at the position it had when pressed.
				transform.position = pos;
			}
		}

		// Has no clamp. Every drag frame it scales s1 to 1.07. Once the point is inside the
		// stick's bounds, it removes the Drag and runs comp when a zero-length fade on the stick
		// completes.
		if (gameObject.transform.name == "s1") {
			GameObject.Find ("f2").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("s1").transform.DOScale (new Vector3 (1.07f, 1.07f), 0.1f);
			if (curPosition.x > GameObject.Find ("stick").transform.GetComponent <Renderer> ().bounds.min.x) {

				if (curPosition.y > GameObject.Find ("stick").transform.GetComponent <Renderer> ().bounds.min.y) {

					if (curPosition.x < GameObject.Find ("stick").transform.GetComponent <Renderer> ().bounds.max.x) {

						if (curPosition.y < GameObject.Find ("stick").transform.GetComponent <Renderer> ().bounds.max.y	) {
							Debug.Log ("In stick drage ");
							Destroy (GameObject.Find ("s1").GetComponent <Drag> ());
							GameObject.Find ("stick").GetComponent <tk2dSprite> ().DOFade (1, 0f).SetDelay (0f).OnComplete (comp);
							// Unity defers Destroy to the end of the frame, so the rest of this
							// method still runs, including ActionMoveEvent.
							Destroy (GameObject.Find ("s1"));
							DOTween.Play ("2");
						}
					}
				}
			}
		}
		// When the treat's point enters the frig's bounds, its Drag is removed, it tweens to a
		// fixed spot, and dor1's sorting order is set to 10. This needs a freezing component
		// somewhere in the scene, because co is called on the first one found.
		if (gameObject.transform.name == "loli") {
			GameObject.Find ("f3").GetComponent <SpriteRenderer> ().enabled = false;
			if (curPosition.x > GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.min.x) {

				if (curPosition.y > GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.min.y) {

					if (curPosition.x < GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.max.x) {

						if (curPosition.y < GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.max.y) {
							Debug.Log ("In frig drage ");
							Destroy(GameObject.Find("loli").GetComponent <Drag>());
							// With the Drag gone, OnMouseUp no longer runs for this object. It is
							// therefore not sent back to pos, and this move tween stays in effect.
							GameObject.Find ("loli").transform.DOMove (new Vector3 (-0.1266346f, 0.5471445f, 0f), 0.5f);
							GameObject.Find ("dor1").GetComponent <tk2dSprite>().SortingOrder = 10;
							FindObjectOfType<freezing> ().co ();
						}
					}
				}
			}
		}
		// Works like the mixer branch, except that it finishes on the sprite mix5 instead of mix4.
		if (gameObject.transform.name == "mixer1") {
			GameObject.Find ("f2").GetComponent <SpriteRenderer> ().enabled = false;
			curPosition.x = Mathf.Clamp(curPosition.x, -1.667438f, 2.3f);
			curPosition.y = Mathf.Clamp(curPosition.y, 1.3f, 1.5f);
			transform.position = curPosition;
			Debug.Log ("in drage");
			if (GameObject.Find ("mixl").GetComponent <tk2dSprite> ().CurrentSprite.name == "mix5") {
				Destroy (GameObject.Find ("mixer1").GetComponent <Drag> ());
				GameObject.Find ("mixer1").GetComponent <Animator> ().enabled = false;
				GameObject.Find ("mixl").GetComponent <Animator> ().enabled = false;
				GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Pause ();
				GameObject.Find ("bls").GetComponent<AudioSource> ().Pause ();
				GameObject.Find ("bul").GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.3f);
				GameObject.Find ("mixer1").transform.DOMove (new Vector3 (0.2516535f, 2.846295f), 0.5f);
				GameObject.Find ("mixer1").transform.DOMoveX (10f, 0.5f).SetDelay (1.5f);
				DOTween.Play ("10");
			} else {
				if (!GameObject.Find ("bls").GetComponent <AudioSource> ().isPlaying) {
					GameObject.Find ("bls").GetComponent <AudioSource> ().Play ();
				}
				GameObject.Find ("bul").GetComponent <ParticleSystem> ().Play ();
				GameObject.Find ("mixer1").GetComponent <Animator> ().enabled = true;
				GameObject.Find ("mixl").GetComponent <Animator> ().enabled = true;
				GameObject.Find ("bul").GetComponent <ParticleSystem> ().Play ();
				GameObject.Find ("mixl").transform.DOScale (new Vector3 (1f, 1f, 1f), 0.2f);
				GameObject.Find ("wl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.2f);
				GameObject.Find ("sl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.2f);
				GameObject.Find ("syl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.2f);
				GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Resume ();
			}
			curPosition = transform.position;
		}

		// Uses a different clamp range from pipe. When the tube is outside the candy bounds, only
		// the local is reset, so the object stays where the clamp put it.
		if (gameObject.transform.name == "pipe1") {
			GameObject.Find ("f1").GetComponent <SpriteRenderer> ().enabled = false;
			curPosition.x = Mathf.Clamp(curPosition.x, -1.19f, 0.5f);
			curPosition.y = Mathf.Clamp(curPosition.y, -0.6f, 0.57f);
			transform.position	= curPosition;

			if (curPosition.x > GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.min.x) {

				if (curPosition.y > GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.min.y) {

					if (curPosition.x < GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.max.x) {

						if (curPosition.y < GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.max.y) {
							Debug.Log ("In drage ");

							if (!GameObject.Find ("pi").GetComponent <ParticleSystem> ().isPlaying) {
								GameObject.Find ("pi").GetComponent <ParticleSystem> ().Play ();
								GameObject.Find ("ps").GetComponent <AudioSource> ().Play ();
								if (GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOPlay () == 0) {
									// When the 8 s fade completes, cm ends this step.
									GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOFade (1, 8f).SetDelay (0.5f).OnComplete (cm);
									GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOFade (1, 10f).Play ();
								}
							}
						} else
							curPosition = transform.position;
					} else
						curPosition = transform.position;
				} else
					curPosition = transform.position;
			} else {
				curPosition = transform.position;
			}
		}

		// Works like loli, but calls co on the first chocolatefreezing found.
		if (gameObject.transform.name == "loli1") {
			GameObject.Find ("f3").GetComponent <SpriteRenderer> ().enabled = false;
			if (curPosition.x > GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.min.x) {

				if (curPosition.y > GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.min.y) {

					if (curPosition.x < GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.max.x) {

						if (curPosition.y < GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.max.y) {
							Debug.Log ("In frig drage ");
							Destroy(GameObject.Find("loli1").GetComponent <Drag>());
							GameObject.Find ("loli1").transform.DOMove (new Vector3 (-0.1266346f, 0.5471445f, 0f), 0.5f);
							GameObject.Find ("dor1").GetComponent <tk2dSprite>().SortingOrder = 10;
							FindObjectOfType<chocolatefreezing> ().co ();
						}
					}
				}
			}
		}

		// Same as mixer1, acting on mixer2.
		if (gameObject.transform.name == "mixer2") {
			GameObject.Find ("f2").GetComponent <SpriteRenderer> ().enabled = false;
			curPosition.x = Mathf.Clamp(curPosition.x, -1.667438f, 2.3f);
			curPosition.y = Mathf.Clamp(curPosition.y, 1.3f, 1.5f);
			transform.position = curPosition;
			Debug.Log ("in drage");
			if (GameObject.Find ("mixl").GetComponent <tk2dSprite> ().CurrentSprite.name == "mix5") {
				Destroy (GameObject.Find ("mixer2").GetComponent <Drag> ());
				GameObject.Find ("mixer2").GetComponent <Animator> ().enabled = false;
				GameObject.Find ("mixl").GetComponent <Animator> ().enabled = false;
				GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Pause ();
				GameObject.Find ("bls").GetComponent<AudioSource> ().Pause ();
				GameObject.Find ("bul").GetComponent<ParticleSystem> ().Stop ();
				GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.3f);
				GameObject.Find ("mixer2").transform.DOMove (new Vector3 (0.2516535f, 2.846295f), 0.5f);
				GameObject.Find ("mixer2").transform.DOMoveX (10f, 0.5f).SetDelay (1.5f);
				DOTween.Play ("10");
			} else {
				if (!GameObject.Find ("bls").GetComponent <AudioSource> ().isPlaying) {
					GameObject.Find ("bls").GetComponent <AudioSource> ().Play ();
				}
				GameObject.Find ("bul").GetComponent <ParticleSystem> ().Play ();
				GameObject.Find ("mixer2").GetComponent <Animator> ().enabled = true;
				GameObject.Find ("mixl").GetComponent <Animator> ().enabled = true;
				GameObject.Find ("bul").GetComponent <ParticleSystem> ().Play ();
				GameObject.Find ("mixl").transform.DOScale (new Vector3 (1f, 1f, 1f), 0.2f);
				GameObject.Find ("wl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.2f);
				GameObject.Find ("sl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.2f);
				GameObject.Find ("syl").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.2f);
				GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Resume ();
			}
			curPosition = transform.position;
		}

		// Same as pipe, but it ends through cm1 and sends the tube back to pos when it is outside
		// the candy.
		if (gameObject.transform.name == "pipe2") {
			GameObject.Find ("f1").GetComponent <SpriteRenderer> ().enabled = false;
			curPosition.x = Mathf.Clamp(curPosition.x, -1.19f, 0.5f);
			curPosition.y = Mathf.Clamp(curPosition.y, -0.6f, 0.57f);
			transform.position	= curPosition;

			if (curPosition.x > GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.min.x) {

				if (curPosition.y > GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.min.y) {

					if (curPosition.x < GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.max.x) {

						if (curPosition.y < GameObject.Find ("candy").transform.GetComponent <Renderer> ().bounds.max.y) {
							Debug.Log ("In drage ");

							if (!GameObject.Find ("pi").GetComponent <ParticleSystem> ().isPlaying) {
								GameObject.Find ("pi").GetComponent <ParticleSystem> ().Play ();
								GameObject.Find ("ps").GetComponent <AudioSource> ().Play ();
								if (GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOPlay () == 0) {
									GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOFade (1, 8f).SetDelay (0.5f).OnComplete (cm1);
									GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOFade (1, 10f).Play ();
								}
							}
						} else
							transform.position = pos;
					} else
						transform.position = pos;
				} else
					transform.position = pos;
			} else {
				transform.position = pos;
			}
		}

		// Works like loli, hiding f2 and calling co on the first jellyfreezing found.
		if (gameObject.transform.name == "loli2") {
			GameObject.Find ("f2").GetComponent <SpriteRenderer> ().enabled = false;
			if (curPosition.x > GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.min.x) {

				if (curPosition.y > GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.min.y) {

					if (curPosition.x < GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.max.x) {

						if (curPosition.y < GameObject.Find ("frig").transform.GetComponent <Renderer> ().bounds.max.y) {
							Debug.Log ("In frig drage ");
							Destroy(GameObject.Find("loli2").GetComponent <Drag>());
							GameObject.Find ("loli2").transform.DOMove (new Vector3 (-0.1266346f, 0.5471445f, 0f), 0.5f);
							GameObject.Find ("dor1").GetComponent <tk2dSprite>().SortingOrder = 10;
							FindObjectOfType<jellyfreezing> ().co ();
						}
					}
				}
			}
		}
		// Raised on every drag frame, including the frame on which a branch removed this Drag.
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	/// <summary>
	/// Letting go stops each step's ongoing effects so they run only while the player keeps
	/// dragging; finished steps stop them and have their Drag removed, and never reach this.
	/// </summary>
	void OnMouseUp() {
		// For the mixers, this stops the particles, pauses the bowl animation and disables both
		// Animators. Stop on bls rewinds the sound, so the next drag starts it from the beginning.
		if (gameObject.transform.name == "mixer") {
			GameObject.Find ("bul").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Pause ();
			GameObject.Find ("mixer").GetComponent <Animator> ().enabled = false;
			GameObject.Find ("mixl").GetComponent <Animator> ().enabled = false;
			GameObject.Find ("bls").GetComponent<AudioSource> ().Stop ();
		}
		if (gameObject.transform.name == "mixer1") {
			GameObject.Find ("bul").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Pause ();
			GameObject.Find ("mixer1").GetComponent <Animator> ().enabled = false;
			GameObject.Find ("mixl").GetComponent <Animator> ().enabled = false;
			GameObject.Find ("bls").GetComponent<AudioSource> ().Stop ();
		}
		// For the pipes, this pauses the candy fades and the sound, so the fill timer holds its
		// progress until the next contact.
		if (gameObject.transform.name == "pipe") {
			GameObject.Find ("pi").GetComponent <ParticleSystem> ().Stop ();
			GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOPause();
			GameObject.Find ("ps").GetComponent <AudioSource> ().Pause ();
		}
		if (gameObject.transform.name == "pipe1") {
			GameObject.Find ("pi").GetComponent <ParticleSystem> ().Stop ();
			GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOPause();
			GameObject.Find ("ps").GetComponent <AudioSource> ().Pause ();
		}
		if (gameObject.transform.name == "mixer2") {
			GameObject.Find ("bul").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("mixl").GetComponent<tk2dSpriteAnimator> ().Pause ();
			GameObject.Find ("mixer2").GetComponent <Animator> ().enabled = false;
			GameObject.Find ("mixl").GetComponent <Animator> ().enabled = false;
			GameObject.Find ("bls").GetComponent<AudioSource> ().Stop ();
		}
		if (gameObject.transform.name == "pipe2") {
			GameObject.Find ("pi").GetComponent <ParticleSystem> ().Stop ();
			GameObject.Find ("candy").GetComponent <tk2dSprite> ().DOPause();
			GameObject.Find ("ps").GetComponent <AudioSource> ().Pause ();
		}
		// Every object that still has its Drag returns to its press position. A treat or s1 let go
		// outside its target therefore goes back.
		transform.position = pos;
		Cursor.visible = true;
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}

	/// <summary>
	/// Finishes the pipe step. It stops the pour effects, plays co, and starts mg after 0.3 s. It
	/// then removes pipe's Drag so that drag and release no longer run, sends the pipe up to y 10
	/// over 1.5 s, and plays the tweens with id "1".
	/// </summary>
	void comp()
	{
		GameObject.Find ("pi").GetComponent <ParticleSystem> ().Stop ();
		GameObject.Find ("ps").GetComponent <AudioSource> ().Pause ();
		GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.3f);
		Destroy (GameObject.Find ("pipe").GetComponent <Drag> ());
		GameObject.Find ("pipe").transform.DOMoveY (10f, 1.5f);
		DOTween.Play ("1");
	}

	/// <summary>
	/// Same finish steps as comp, applied to pipe1 and playing the tweens with id "2".
	/// </summary>
	void cm()
	{
		GameObject.Find ("pi").GetComponent <ParticleSystem> ().Stop ();
		GameObject.Find ("ps").GetComponent <AudioSource> ().Pause ();
		GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.3f);
		Destroy (GameObject.Find ("pipe1").GetComponent <Drag> ());
		GameObject.Find ("pipe1").transform.DOMoveY (10f, 1.5f);
		DOTween.Play ("2");
	}
	/// <summary>
	/// Same finish steps as cm, applied to pipe2 and also playing id "2".
	/// </summary>
	void cm1()
	{
		GameObject.Find ("pi").GetComponent <ParticleSystem> ().Stop ();
		GameObject.Find ("ps").GetComponent <AudioSource> ().Pause ();
		GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.3f);
		Destroy (GameObject.Find ("pipe2").GetComponent <Drag> ());
		GameObject.Find ("pipe2").transform.DOMoveY (10f, 1.5f);
		DOTween.Play ("2");
	}
}
