/*
 * End screen that rebuilds the decorated candy from the four sprite names saved in GameManager. It
 * also offers home and replay, each followed by an interstitial request to DMAD, and a rate link
 * opened with Application.OpenURL.
 */
using UnityEngine;
using DG.Tweening;

public class eatchocolate : MonoBehaviour {

	int i;
	int j;
	int k;
	int l;
	// Use this for initialization
	void Start ()
	{
		// Each layer takes the name recorded by the decoration scene's pickers.
		GameObject.Find ("candy").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.lolipop);
		GameObject.Find ("eye").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.eye);
		GameObject.Find ("spr").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.sprinkl);
		GameObject.Find ("sau").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.sauce);

	}
	// Update is called once per frame
	void Update ()
	{
		
		if(Input.GetKeyDown(KeyCode.Escape))
	    { 
			
			Application.LoadLevel(Application.loadedLevel-1);	
			
		}
		
	}

	void home()
	{
	Application.LoadLevel ("selection");
		DMAD.Instance.ShowInterstitial ("ads");
	}
	void replay()
	{
	// Reloading the current build index restarts this screen from Start.
	Application.LoadLevel (Application.loadedLevel);
		DMAD.Instance.ShowInterstitial ("ads");
	}

	void rateus()
	{
		// Opens the store page for the game.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sweetshop.game");

	}



	void comp()
	{
		GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().Play();
	}

	}
