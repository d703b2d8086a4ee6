/*
 * Runs the fridge scene for the "loli" piece. Start hops the fridge in with a sound and Update
 * sends Escape one build index back. freez opens the door and makes the piece draggable. co runs
 * the timed coroutine f, which closes the door, plays effects, reopens it and lifts the piece
 * forward. next plays stars and loads the decoration scene after one second. Every object is found
 * by name at each use, so each must be active at that moment.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class freezing : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// The jump and the sound both wait 0.5 s, so the fridge's three hops over 1 s match the
		// audio.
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
			Application.LoadLevel ("decoration");
		}



	void comp()
	{
		GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.7f);
	}

	/// <summary>
	/// Adding Drag here means "loli" can be dragged only from the moment the door opens.
	/// </summary>
	void freez()
	{
		GameObject.Find ("dor1").transform.GetComponent<tk2dSprite> ().SetSprite ("dooropen");
		 GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find("fopen").GetComponent<AudioSource>().Play();
		GameObject.Find ("f3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("loli").AddComponent<Drag> ();


	}

	public void co()
	{
		StartCoroutine ("f");
	}

	/// <summary>
	/// Traced from the call: tweens "20" play at 0 s. The door closes at 0.5 s. At 1.5 s particles
	/// start and D moves to x = 8 from 2.5 s to 12.5 s. dor2 fades in by 5.5 s. bar hides at 8 s.
	/// The door reopens at 10 s. The piece drops at 12.5 s, the fridge slides out at 14.5 s, and
	/// the piece rises and grows at 15.5 s, when tweens "2" play.
	/// </summary>
	IEnumerator f()
	{
		DOTween.Play ("20");
		Debug.Log ("in corotation");
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("dor1").transform.GetComponent<tk2dSprite> ().SetSprite ("door1");
		// Disabling the button stops a second press from starting f again mid-sequence.
		GameObject.Find ("dor1").GetComponent<tk2dButton>().enabled = false;

		yield return new WaitForSeconds (1f);
		GameObject.Find ("b").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("D").transform.DOMoveX(8f,10f,false).SetDelay(1f);
		GameObject.Find("cl").GetComponent<AudioSource>().PlayDelayed(0.5f);
		GameObject.Find ("dor2").GetComponent<tk2dSprite> ().DOFade (1f, 4f);
		yield return new WaitForSeconds (4.5f);
		GameObject.Find ("don").GetComponent<AudioSource> ().PlayDelayed (0.2f);
		yield return new WaitForSeconds (2f);
		// After this, "bar" cannot be found by name again, since Find skips inactive objects.
		GameObject.Find ("bar").SetActive (false);
		yield return new WaitForSeconds (2f);
		GameObject.Find ("dor1").transform.GetComponent<tk2dSprite> ().SetSprite ("dooropen");
		// Zero-duration scale hides dor2 at once while it stays active.
		GameObject.Find ("dor2").transform.DOScale (new Vector3 (0f, 0f, 0f), 0f);
		GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.5f);
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("loli").transform.DOMove(new Vector3(0.002146244f,-1.785406f,0f),0.5f,false);
		GameObject.Find ("m").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		GameObject.Find ("frig").transform.DOMoveX(10f,0.5f,false);
		yield return new WaitForSeconds (1f);
		GameObject.Find ("loli").transform.DOMove(new Vector3(0.002146244f,-0.36f,0),0.5f,false);
		GameObject.Find ("loli").transform.DOScale (new Vector3 (1.8f, 1.8f, 1.8f), 0.5f);
		DOTween.Play ("2");
	}

	public void finger1()
	{
		 GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = true;
	}
}
