/*
 * Drives a pause menu whose buttons are scene objects found by name. pause() slides them out from
 * PauseBtn, enables the BoxColliders on PauseBtn's children and shows an interstitial ad. close()
 * disables those colliders and tweens the buttons back onto PauseBtn. The home, restart, back and
 * rate actions each wait half a second in a coroutine before loading a scene or opening a page.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Pause_Menu_New : MonoBehaviour {
/// <summary>
/// When true, home and fb move to negative local X. When false, they move to the mirrored positive
/// X. The Y targets are the same either way.
/// </summary>
public bool Right;
	// Use this for initialization

	void Start () {
	}

public void close(){
	// Every child of PauseBtn needs a BoxCollider, or GetComponent returns null and setting
	// enabled throws.
	for (int i = 0; i < GameObject.Find ("PauseBtn").transform.childCount; i++) {
		GameObject.Find ("PauseBtn").transform.GetChild (i).GetComponent<BoxCollider> ().enabled = false;
	}
	// Each button tweens for 0.5 s to PauseBtn's world position, stacking the menu on it.
	GameObject.Find ("rate").transform.DOMove (GameObject.Find ("PauseBtn").transform.position, 0.5f);
	GameObject.Find ("back").transform.DOMove (GameObject.Find ("PauseBtn").transform.position, 0.5f);
	GameObject.Find ("home").transform.DOMove (GameObject.Find ("PauseBtn").transform.position, 0.5f);
	GameObject.Find ("restart").transform.DOMove (GameObject.Find ("PauseBtn").transform.position, 0.5f);
	GameObject.Find ("close").transform.DOMove (GameObject.Find ("PauseBtn").transform.position, 0.5f);
	GameObject.Find ("fb").transform.DOMove (GameObject.Find ("PauseBtn").transform.position, 0.5f);

	PressSound ();
}
public void pause(){
		PressSound ();
		if (Right) {
			GameObject.Find ("rate").transform.DOLocalMoveY (-2.31f, 0.5f);
			GameObject.Find ("back").transform.DOLocalMoveY (-1.53f, 0.5f);
			GameObject.Find ("home").transform.DOLocalMoveX (-0.86f, 0.5f);
			GameObject.Find ("restart").transform.DOLocalMoveY (-0.78f, 0.5f);
			GameObject.Find ("close").transform.DOLocalMoveY (-3.07f, 0.5f);
			GameObject.Find ("fb").transform.DOLocalMoveX (-1.642f, 0.5f);

		} else {
			GameObject.Find ("rate").transform.DOLocalMoveY (-2.31f, 0.5f);
			GameObject.Find ("back").transform.DOLocalMoveY (-1.53f, 0.5f);
			GameObject.Find ("home").transform.DOLocalMoveX (0.86f, 0.5f);
			GameObject.Find ("restart").transform.DOLocalMoveY (-0.78f, 0.5f);
			GameObject.Find ("close").transform.DOLocalMoveY (-3.07f, 0.5f);
			GameObject.Find ("fb").transform.DOLocalMoveX (1.642f, 0.5f);

		}
	// The colliders are enabled as soon as the tweens start, so the buttons can be pressed while
	// they are still moving.
	for (int i = 0; i < GameObject.Find ("PauseBtn").transform.childCount; i++) {
		GameObject.Find ("PauseBtn").transform.GetChild (i).GetComponent<BoxCollider> ().enabled = true;
	}

	DMAD.Instance.ShowInterstitial("ads");
}
public void home(){
		PressSound ();
		StartCoroutine (w_home ());
	}
	public void restart(){
		PressSound ();
		StartCoroutine (w_restart ());
	}
	public void back(){
		PressSound ();
		StartCoroutine (w_back ());
	}
	public void rate(){
		PressSound ();
		StartCoroutine (w_rate ());
	}
	public void PressSound(){
	}
	IEnumerator w_rate(){
		yield return new WaitForSeconds (0.5f);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.candyfactory");
	}
	IEnumerator w_back(){
		yield return new WaitForSeconds (0.5f);
		// Loads by build index: 1 here, the current index on restart, and 0 for home.
		Application.LoadLevel (1);
		DMAD.Instance.ShowInterstitial("ads");
	}
	IEnumerator w_restart(){
		yield return new WaitForSeconds (0.5f);

		Application.LoadLevel (Application.loadedLevel);
		DMAD.Instance.ShowInterstitial("ads");
	}
	IEnumerator w_home(){
		yield return new WaitForSeconds (0.5f);

		Application.LoadLevel (0);
		DMAD.Instance.ShowInterstitial("ads");
	}
	public void facebook(){
		// A Links_Fun component must exist in the scene, because its facebook value is both logged
		// and opened.
		print (FindObjectOfType<Links_Fun> ().facebook);
		Application.OpenURL (FindObjectOfType<Links_Fun> ().facebook);

	}
}
