/*
 * Runs the jelly ingredient step: the bowl jumps in at start, and each of three ingredient
 * handlers (water, sugar, powder) plays a timed sequence of animation, particles, sound and
 * tweens. Every handler disables its own button, hides the "f1" hint sprite, pauses that
 * ingredient's DOTween id and starts a coroutine. The coroutine fills a level object through a
 * scale tween that ends in comp, then moves the ingredient off screen and plays the DOTween id
 * that cues the next step. Other scene objects are reached by GameObject.Find with fixed names, so
 * renaming any of them breaks these lookups.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
public class jelly : MonoBehaviour
{
	
	
	void Start()
	{
		// After 0.5 s the bowl makes two hops of height 1 over 1 s to a fixed world point, with
		// snapping off.
		GameObject.Find("bowl").transform.DOJump(new Vector3(0.3472412f,-0.8201453f,0),1f,2,1f,false).SetDelay(0.5f);
	}
	void Update()
	{
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape loads the scene at build index 1, whichever scene this is.
			Application.LoadLevel(1);
		}
	}

	/// <summary>
	/// Disabling the tk2dButton first keeps a second tap from starting the sequence again.
	/// </summary>
	void water () {
		GameObject.Find("water").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("f1").GetComponent<SpriteRenderer>().enabled=false;
		DOTween.Pause("11");
		// String-based StartCoroutine finds the method by name, so renaming pani silently breaks
		// this call.
		StartCoroutine("pani");
		
	}
	
	/// <summary>
	/// From the tap, cue "1" plays about 5.5 s later (0.5 + 3 + 1 + 1); shorten any wait and the
	/// next ingredient's tween starts earlier.
	/// </summary>
	IEnumerator pani(){
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("water").GetComponent<Animator> ().enabled = true;
		GameObject.Find("wat").transform.GetComponent<AudioSource>().PlayDelayed(0.2f);
		GameObject.Find("wp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("www").GetComponent<ParticleSystem>().Play();
		// Grows "wl" to full size over 1.3 s after a 0.5 s delay, then calls comp for the finish
		// effect.
		GameObject.Find("wl").transform.DOScale(new Vector3(1f,1f,1f),1.3f).SetDelay(0.5f).OnComplete(comp);
		
		yield return new WaitForSeconds (3f);
		GameObject.Find ("water").GetComponent<Animator> ().enabled = false;
		
		yield return new WaitForSeconds (1f);
		// Slides the object to x = 8 over 1 s while keeping its y and z.
		GameObject.Find ("water").transform.DOMoveX(8,1f);
		
		yield return new WaitForSeconds (1f);
		DOTween.Play("1");
	}
	/// <summary>
	/// Same pattern as water, with pause id "12", the chni coroutine and next cue "2".
	/// </summary>
	void suger () {
		GameObject.Find("suger").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("f1").GetComponent<SpriteRenderer>().enabled=false;
		DOTween.Pause("12");
		StartCoroutine("chni");
		
	}
	
	IEnumerator chni(){
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("suger").GetComponent<Animator> ().enabled = true;
		GameObject.Find("sug").GetComponent<ParticleSystem>().Play();
		GameObject.Find("ss").GetComponent<ParticleSystem>().Play();
		GameObject.Find("dr").transform.GetComponent<AudioSource>().PlayDelayed(0.2f);
		GameObject.Find("sl").transform.DOScale(new Vector3(1f,1f,1f),1.3f).SetDelay(0.5f).OnComplete(comp);
	
		yield return new WaitForSeconds (3f);
		GameObject.Find ("suger").GetComponent<Animator> ().enabled = false;
		
		yield return new WaitForSeconds (1f);
		GameObject.Find ("suger").transform.DOMoveX(8,1f);
		
		yield return new WaitForSeconds (1f);
		DOTween.Play("2");
	}
	/// <summary>
	/// Same pattern as water, with pause id "13", the pod coroutine and next cue "3".
	/// </summary>
	void powder () {
		GameObject.Find("powder").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("f1").GetComponent<SpriteRenderer>().enabled=false;
		DOTween.Pause("13");
		StartCoroutine("pod");
		
	}
	
	IEnumerator pod(){
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("powder").GetComponent<Animator> ().enabled = true;
		GameObject.Find("wp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sy").GetComponent<ParticleSystem>().Play();
		GameObject.Find("bul").GetComponent<ParticleSystem>().Play();
		GameObject.Find("f").transform.GetComponent<AudioSource>().PlayDelayed(0.2f);
		GameObject.Find("syl").transform.DOScale(new Vector3(1f,1f,1f),1.3f).SetDelay(0.5f).OnComplete(comp);
		
		yield return new WaitForSeconds (3f);
		GameObject.Find ("powder").GetComponent<Animator> ().enabled = false;
		
		yield return new WaitForSeconds (1f);
		GameObject.Find ("powder").transform.DOMoveX(8,1f);
		
		yield return new WaitForSeconds (1f);
		DOTween.Play("3");
	}
	/// <summary>
	/// Called when each fill scale tween ends: it bursts the "co" particles and plays the "mg"
	/// sound 0.7 s later.
	/// </summary>
	void comp(){
		GameObject.Find("co").GetComponent<ParticleSystem>().Play ();
		GameObject.Find("mg").GetComponent<AudioSource>().PlayDelayed(0.7f);
		
	}
	void next()
	{
		StartCoroutine("wait");
	}
	/// <summary>
	/// Shows the star particles for 1 s, then loads the moulding scene by name.
	/// </summary>
	IEnumerator wait()
	{
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
		yield	return new WaitForSeconds( 1f );
		Application.LoadLevel("jellymoulding");
	}
	/// <summary>
	/// Shows the "f1" hint sprite, which each ingredient handler hides again.
	/// </summary>
	public void finger1(){
		GameObject.Find("f1").GetComponent<SpriteRenderer>().enabled=true;
	}
	public void finger2(){
		GameObject.Find("f2").GetComponent<SpriteRenderer>().enabled=true;
	}
}
