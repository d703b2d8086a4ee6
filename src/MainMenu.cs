/*
 * Starts DOTween jump animations on the scene objects botal, ball and play, and provides handlers
 * that load the selection scene or open web pages.
 */
using UnityEngine;
using DG.Tweening;

public class MainMenu : MonoBehaviour {
	// Use this for initialization

	void Start () {
			
		// Loops of -1 repeat forever, and Yoyo jumps back to the start after each pass.
		GameObject.Find ("botal").transform.DOJump (new Vector3 (-0.459438f, 0.1792128f, 0), 1, 2, 1).SetEase (Ease.Linear).SetLoops (-1, LoopType.Yoyo);
		GameObject.Find ("ball").transform.DOJump (new Vector3 (-2.203748f, -1.326151f, 0), 0.9f, 2, 1).SetDelay(1.2f).SetEase (Ease.Linear).SetLoops (-1, LoopType.Yoyo);
		// Jumps once after a 1.7 s delay and does not loop.
		GameObject.Find ("play").transform.DOJump (new Vector3 (1.02f, -0.85f, 0), 2, 2, 1.2f).SetDelay(1.7f);	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void play()
	{	
		Application.LoadLevel ("selection");
	}
	void moregames()
	{	
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
	}

	void privicy()
	{	
		Application.OpenURL ("http://studio.example/privacy-policy.html");
	}
}
