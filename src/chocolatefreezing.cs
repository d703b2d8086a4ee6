/*
 * Runs a scene where a fridge hops into view, a piece on "loli1" is dragged in, and a timed
 * coroutine closes the door, plays effects, reopens it and brings the frozen piece forward. Start
 * plays the entrance and Update sends Escape to the scene one build index lower. co starts the
 * long sequence f, whose waits fix the order of every step. next plays stars, then loads the
 * decoration scene after one second. Objects are looked up by name with GameObject.Find at each
 * use, so each must be active when its line runs.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class chocolatefreezing : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// The jump and the sound both start after 0.5 s, so the fridge's three hops over 1 s land
		// in step with the audio.
		GameObject.Find("frig").transform.DOJump (new Vector3 (-0.02587235f,0.984383f, 0f),1,3,1f,false).SetDelay(0.5f);
		GameObject.Find ("fdd").GetComponent<AudioSource> ().PlayDelayed (0.5f);
	}


	// Update is called once per frame
	void Update () {


	
		if(Input.GetKeyDown(KeyCode.Escape))
	    { 
			
			Application.LoadLevel(Application.loadedLevel-1);	
			
		}
		
	}

	void next()
	{
		StartCoroutine ("wait");
	
	}
		IEnumerator wait()
		{
		GameObject.Find ("star").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1f);
			Application.LoadLevel ("chocolatedecoration");
		}



	void comp()
	{
		GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.7f);
	}

	/// <summary>
	/// Hides the f1 pointer, opens the door and shows f3, then adds Drag so loli1 can be dragged
	/// from this point on.
	/// </summary>
	void freez()
	{
		GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("dor1").transform.GetComponent<tk2dSprite> ().SetSprite ("dooropen");
		GameObject.Find("fopen").GetComponent<AudioSource>().Play();
		GameObject.Find ("loli1").AddComponent<Drag> ();
		GameObject.Find ("f3").GetComponent<SpriteRenderer> ().enabled = true;
	
	}

	public void co()
	{
		StartCoroutine ("f");
	}

	/// <summary>
	/// Traced from the call: at 0 s tweens with id "20" play. At 0.5 s the door closes and its
	/// button is disabled. At 1.5 s the "b" particles start. D moves to x = 8 from 2.5 s to 14.5 s.
	/// dor2 fades in by 5.5 s. At 8 s bar is hidden. At 10 s the door reopens and the piece turns
	/// "after-freeze". At 12.5 s it drops. At 14.5 s the fridge leaves. At 15.5 s the piece rises,
	/// grows, and tweens with id "2" play.
	/// </summary>
	IEnumerator f()
	{
		DOTween.Play ("20");
		Debug.Log ("in corotation");
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("dor1").transform.GetComponent<tk2dSprite> ().SetSprite ("door1");
		// Turning the button off keeps the door from being pressed again while the sequence runs.
		GameObject.Find ("dor1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("bar1").GetComponent<tk2dSprite>().DOFade(1f,5f).SetDelay(0.5f);
		yield return new WaitForSeconds (1f);
		GameObject.Find ("b").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("D").transform.DOMoveX(8f,12f,false).SetDelay(1f);
		GameObject.Find("cl").GetComponent<AudioSource>().PlayDelayed(0.5f);
		GameObject.Find ("dor2").GetComponent<tk2dSprite> ().DOFade (1f, 4f);
		yield return new WaitForSeconds (4.5f);
		GameObject.Find ("don").GetComponent<AudioSource> ().PlayDelayed (0.2f);
		yield return new WaitForSeconds (2f);
		// Once deactivated, "bar" can no longer be found by GameObject.Find, which skips inactive
		// objects.
		GameObject.Find ("bar").SetActive (false);
		yield return new WaitForSeconds (2f);
		GameObject.Find ("dor1").transform.GetComponent<tk2dSprite> ().SetSprite ("dooropen");
		// A zero-length scale tween snaps dor2 to nothing, so it is hidden without being
		// deactivated.
		GameObject.Find ("dor2").transform.DOScale (new Vector3 (0f, 0f, 0f), 0f);
		GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.5f);
		GameObject.Find ("loli1").GetComponent<tk2dSprite> ().SetSprite ("after-freeze");
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("loli1").transform.DOMove(new Vector3(0.002146244f,-1.785406f,0f),0.5f,false);
		GameObject.Find ("m").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		GameObject.Find ("frig").transform.DOMoveX(10f,0.5f,false);
		yield return new WaitForSeconds (1f);
		GameObject.Find ("loli1").transform.DOMove(new Vector3(0.002146244f,-0.36f,0),0.5f,false);
		GameObject.Find ("loli1").transform.DOScale (new Vector3 (1.8f, 1.8f, 1.8f), 0.5f);
		DOTween.Play ("2");
	}
	public void finger1()
	{
		 GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = true;
	}

}
