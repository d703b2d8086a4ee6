/*
 * Runs three ingredient steps, water, suger and syrup, which share one pattern. Each disables its
 * button, hides the "f1" hint, then a coroutine animates the pour, grows a fill object and plays
 * the next DOTween id. Every fill tween calls comp when it finishes, so the burst effect and sound
 * fire once per ingredient. next ends the scene by loading "moulding".
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class lollipop : MonoBehaviour {

	// Use this for initialization
	void Start () {
				// Two hops of height 1 over 1 s, after a 0.5 s delay.
				GameObject.Find ("bowl").transform.DOJump (new Vector3 (0.3472412f, -0.8201453f, 0f), 1f, 2, 1f).SetDelay(0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Always loads build index 1, unlike jellymoulding and moulding, which step back one
			// index.
			Application.LoadLevel(1);
		}
	}
	void water ()
	{
		// The water button stays off for the rest of the scene; nothing in this class turns it
		// back on.
		GameObject.Find ("water").GetComponent<tk2dButton> ().enabled = false;
	GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = false;
		StartCoroutine ("pani");
	}
	IEnumerator pani()
	{
				yield return new WaitForSeconds (0.5f);
						GameObject.Find ("water").GetComponent<Animator> ().enabled = true;
								GameObject.Find ("wat").transform.GetComponent<AudioSource> ().PlayDelayed (0.2f);
								GameObject.Find ("wp").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("www").GetComponent<ParticleSystem> ().Play ();
								// Timeline from the water call: a 0.5 s wait, then a 0.5 s delay
								// and a 1.3 s scale, so comp fires about 2.3 s in. The Animator
								// stops at 3.5 s, the object slides to x=8 from 4.5 s, and tween
								// "1" plays at 5.5 s.
								GameObject.Find ("wl").transform.DOScale (new Vector3 (1f, 1f, 1f), 1.3f).SetDelay (0.5f).OnComplete(comp);
								yield return new WaitForSeconds (3f);
								GameObject.Find ("water").GetComponent<Animator>().enabled = false;
								yield return new WaitForSeconds (1f);
								GameObject.Find ("water").transform.DOMoveX (8f, 1f);
								yield return new WaitForSeconds (1f);
								// Plays every tween whose id is "1"; suger and syrup use "2" and
								// "3" for their own follow-up tweens.
								DOTween.Play ("1");
	}
	void suger()
	{
		GameObject.Find ("suger").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = false;
				StartCoroutine ("chni");
	}
	IEnumerator chni()
	{
				yield return new WaitForSeconds (0.5f);
						GameObject.Find ("suger").GetComponent<Animator> ().enabled = true;
								GameObject.Find ("sug").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("ss").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("dr").transform.GetComponent<AudioSource>().PlayDelayed(0.2f);
		GameObject.Find ("sl").transform.DOScale (new Vector3 (1f, 1f, 1f), 1.3f).SetDelay (0.5f).OnComplete(comp);
								yield return new WaitForSeconds (3f);
								GameObject.Find ("suger").GetComponent<Animator>().enabled = false;
								yield return new WaitForSeconds (1f);
								GameObject.Find ("suger").transform.DOMoveX (8f, 1f);
								yield return new WaitForSeconds (1f);
								DOTween.Play ("2");
	}
	void syrup()
	{
		GameObject.Find ("syrup").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = false;
		StartCoroutine ("sirap");
	}
	IEnumerator sirap()
	{
				yield return new WaitForSeconds (0.5f);
						GameObject.Find ("syrup").GetComponent<Animator> ().enabled = true;
								GameObject.Find ("wp").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("sy").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("bul").GetComponent<ParticleSystem> ().Play ();
		// The "wat" audio source is shared with the water step.
		GameObject.Find ("wat").transform.GetComponent<AudioSource>().PlayDelayed(0.2f);
		GameObject.Find ("syl").transform.DOScale (new Vector3 (1f, 1f, 1f), 1.3f).SetDelay (0.5f).OnComplete(comp);
		yield return new WaitForSeconds (3f);
		GameObject.Find ("syrup").GetComponent<Animator>().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("syrup").transform.DOMoveX (8f, 1f);
		yield return new WaitForSeconds (1f);
		DOTween.Play ("3");
	}
	void comp()
	{
				GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.7f);
	}
				void next ()
				{
						StartCoroutine ("wait");
				}
				IEnumerator wait()
				{
						GameObject.Find ("star").GetComponent<ParticleSystem>().Play();
						yield return new WaitForSeconds(1f);
				// Runs only after the 1 s star effect.
				Application.LoadLevel("moulding");
				}
				public void finger1()
				{
								GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = true;
				}
				public void finger2()
				{
								GameObject.Find ("f2").GetComponent<SpriteRenderer> ().enabled = true;
				}
}
