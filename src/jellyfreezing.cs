/*
 * Drives a scene as a timed sequence. Start drops "frig" into place with a sound, and freez opens
 * the door and gives "loli2" a Drag component. The coroutine f, started by co, then runs the
 * closing, effect and reveal steps one after another with fixed waits. Each object is looked up by
 * name through GameObject.Find at every use, so a renamed or inactive object makes that step
 * throw.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class jellyfreezing : MonoBehaviour {

	// Use this for initialization
	void Start () {
				// Jumps with height 1 and 3 hops over 1 second; the 0.5 s delay matches the
				// PlayDelayed below, so the motion and the sound start together.
				GameObject.Find ("frig").transform.DOJump (new Vector3 (-0.02587235f, 0.984383f, 0f), 1f, 3, 1f).SetDelay (0.5f);

				GameObject.Find ("fdd").GetComponent<AudioSource> ().PlayDelayed (0.5f);
	}
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
						// Loads the build index one below the current scene, e.g. from scene 4
						// back to 3.
						Application.LoadLevel(Application.loadedLevel - 1);
			
		}
	}
				void next ()
				{
						// The coroutine is started by its name string, so renaming wait breaks
						// this without a compile error.
						StartCoroutine ("wait");
				}
				IEnumerator wait()
				{
						GameObject.Find ("star").GetComponent<ParticleSystem>().Play();
						yield return new WaitForSeconds(1f);
						Application.LoadLevel("jellydecoration");
				}
void comp()
{
				GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.7f);
}
void freez()
{
		GameObject.Find ("dor1").transform.GetComponent<tk2dSprite>().SetSprite("dooropen");
		GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("fopen").GetComponent<AudioSource>().Play();
		GameObject.Find ("f2").GetComponent<SpriteRenderer> ().enabled = true;
		// Each call adds another Drag component to "loli2".
		GameObject.Find ("loli2").AddComponent<Drag>();
}
				public void co()
				{
						// Uses the same name-based start as next; the waits in f add up to 15.5 s
						// before tween "2" plays.
						StartCoroutine ("f");
				}
	IEnumerator f()
	{
		
								DOTween.Play("20");
								Debug.Log ("in corotation");
								yield return new WaitForSeconds (0.5f);
								GameObject.Find ("dor1").transform.GetComponent<tk2dSprite>().SetSprite("door1");
								GameObject.Find ("dor1").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("b").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("D").transform.DOMoveX (8f, 10f).SetDelay (1f);
		GameObject.Find ("cl").GetComponent<AudioSource> ().PlayDelayed (0.5f);
		// Fades to full alpha over 4 s, and the 4.5 s wait after it lets the fade finish before
		// the next sound.
		GameObject.Find ("dor2").GetComponent<tk2dSprite>().DOFade (1f, 4f);
		yield return new WaitForSeconds(4.5f);
				GameObject.Find ("don").GetComponent<AudioSource> ().PlayDelayed (0.2f);
								yield return new WaitForSeconds (2f);
								GameObject.Find ("bar").SetActive (false);
								yield return new WaitForSeconds (2f);
								GameObject.Find ("dor1").transform.GetComponent<tk2dSprite>().SetSprite("dooropen");
								// A zero-length scale to zero hides the second door at once.
								GameObject.Find ("dor2").transform.DOScale (new Vector3 (0f, 0f, 0f), 0f);
								GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.5f);
								GameObject.Find ("loli2").GetComponent<tk2dSprite> ().SetSprite ("after-freeze");
								yield return new WaitForSeconds (2.5f);
								GameObject.Find ("loli2").transform.DOMove (new Vector3 (0.002146244f, -1.785406f, 0f), 0.5f);
		GameObject.Find ("m").GetComponent<ParticleSystem> ().Play ();
								yield return new WaitForSeconds (2f);
		GameObject.Find ("frig").transform.DOMoveX (10f, 0.5f);
		yield return new WaitForSeconds(1f);
												GameObject.Find ("loli2").transform.DOMove (new Vector3 (0.002146244f, -0.36f, 0f), 0.5f);
												GameObject.Find ("loli2").transform.DOScale (new Vector3 (1.8f, 1.8f, 1.8f), 0.5f);
		DOTween.Play ("2");
		
	}
				public void finger1()
				{
								GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = true;
				}
}
