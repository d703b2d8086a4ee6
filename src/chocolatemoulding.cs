/*
 * Moulding scene controller: Escape goes back one build index. next plays the star particles,
 * waits one second, loads the freezing scene and then asks DMAD for an interstitial. The scene
 * switch completes on a later frame, so that ad call still runs. comp plays the completion
 * particles and a delayed sound.
 */
using UnityEngine;
using System.Collections;

public class chocolatemoulding : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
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
		Application.LoadLevel ("chocolatefreezing");
		DMAD.Instance.ShowInterstitial ("ads");
	}





	void comp()
	{
		GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.7f);
	}

	public void finger1()
	{
		// Shows the f1 pointer sprite again.
		GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = true;
	}
}
