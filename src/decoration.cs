/*
 * Lets the player choose an eye, lollipop, sprinkle and sauce sprite and records each choice by
 * name in GameManager for the eating scenes. Each picker counts its uses, shows its layer at full
 * size, swaps the sprite and jumps it into place. Update plays the tweens with id "2" once all
 * four counters reach one. next plays stars and, after one second, loads the eating scene and asks
 * DMAD for an ad.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class decoration : MonoBehaviour {

	/// <summary>
	/// Pick counters only ever grow. Each one only matters as zero versus at least one, for the
	/// check in Update.
	/// </summary>
	int eyePicks;
	int lollipopPicks;
	int sprinklePicks;
	int saucePicks;
	// Use this for initialization
	void Start () {
		// Clears the previous choices, so any category not picked in this visit stays null for the
		// eating scene.
		GameManager.Instance.eye = null;
		GameManager.Instance.sauce = null;
		GameManager.Instance.sprinkl = null;
		GameManager.Instance.lolipop = null;

	}

	 public void eye_cg(Sprite ey)
	{
		eyePicks += 1;
		// A zero-duration scale snaps the layer to full size before the jump starts.
		GameObject.Find ("eye").transform.DOScale (new Vector3 (1f, 1f, 1f), 0f);
		GameObject.Find ("eye").GetComponent<tk2dSprite> ().SetSprite (ey.name);
		GameObject.Find ("eye").transform.DOJump (new Vector3 (-0.02999999f, 1.32f, 0f), 1, 2, 1f, false).OnComplete (comp);
		// The stored value is the name tk2d reports after SetSprite, which the eating scenes pass
		// back to SetSprite. So the chosen Sprite's name must match a sprite in the tk2d
		// collection.
		GameManager.Instance.eye =GameObject.Find ("eye").GetComponent<tk2dSprite>().CurrentSprite.name;
		Debug.Log (GameManager.Instance.eye);

	}

	  public void loli_cg(Sprite lo)
	{
		lollipopPicks += 1;
		GameObject.Find ("candy").transform.DOScale (new Vector3 (1f, 1f, 1f), 0f).OnComplete(comp);
		GameObject.Find ("stick").transform.DOScale (new Vector3 (1f, 1f, 1f), 0f);
		GameObject.Find ("candy").GetComponent<tk2dSprite>().SetSprite ( lo.name);
		// Only the lollipop jump triggers btn, so tweens "3", "4" and "5" play after each lollipop
		// pick's 1 s jump ends.
		GameObject.Find ("candy").transform.DOJump (new Vector3 (-0.19f, 0.88f, 0f), 1, 2, 1f, false).OnComplete (btn);
		GameManager.Instance.lolipop = GameObject.Find ("candy").GetComponent<tk2dSprite>().CurrentSprite.name;
		Debug.Log (GameManager.Instance.lolipop);
	}




 public void sprinkle_cg(Sprite sp)
	{
		sprinklePicks += 1;
		GameObject.Find ("spr").transform.DOScale (new Vector3 (1f, 1f, 1f), 0f).OnComplete(comp);
		GameObject.Find ("spr").GetComponent<tk2dSprite>().SetSprite(sp.name);
		GameObject.Find ("spr").transform.DOJump (new Vector3 (-0.13f, 0.56f, 0f), 1, 2, 1f, false);
		GameManager.Instance.sprinkl = GameObject.Find ("spr").GetComponent<tk2dSprite>().CurrentSprite.name;
		Debug.Log (GameManager.Instance.sprinkl);
	}

 public void souce_cg(Sprite soc)
	{
		saucePicks+= 1;
		GameObject.Find ("sau").transform.DOScale (new Vector3 (1f, 1f, 1f), 0f).OnComplete(comp);
		GameObject.Find ("sau").GetComponent<tk2dSprite> ().SetSprite (soc.name);
		GameObject.Find ("sau").transform.DOJump (new Vector3 (-0.13f, 1.01f, 0f), 1, 2, 1f, false);
		GameManager.Instance.sauce = GameObject.Find ("sau").GetComponent<tk2dSprite>().CurrentSprite.name;
		Debug.Log (GameManager.Instance.sauce);
	}

void btn()
	{
		DOTween.Play ("3");
		DOTween.Play ("4");
		DOTween.Play ("5");

	}
	
	// Update is called once per frame
	void Update () {

		// This check runs every frame, so once all four are picked, Play("2") is called again each
		// frame.
		if (eyePicks>=1 && lollipopPicks>=1 && sprinklePicks>=1 && saucePicks>=1)
		{
			DOTween.Play("2");
		}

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
		Application.LoadLevel ("eatcandy");
		DMAD.Instance.ShowInterstitial ("ads");
	}





	void comp()
	{
		GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0f);
	}

	public void scrolpanal()
	{	
	
		// Scrolls panel "P" from 1 to 0 on both axes over 2 seconds.
		StartCoroutine(AutoScroll(GameObject.Find("P").GetComponent<ScrollRect>(), 1f, 0f, 2f));

	}

	/// <summary>
	/// After a 0.5 s pause, t0 advances by deltaTime/duration each frame. At 60 fps with duration
	/// 2, that is about 0.0083 per frame, or 120 frames. Mathf.Lerp clamps t0 to 1, so the last
	/// step lands exactly on endPosition. A duration of 0 makes t0 infinite and finishes in one
	/// frame.
	/// </summary>
	IEnumerator AutoScroll(ScrollRect scrollRect,float startPosition, float endPosition, float duration)
	{
		
		yield return new WaitForSeconds (0.5f);
		print("L");
		float t0=0f;
		while (t0<1)
		{
			t0 = t0 + Time.deltaTime / duration;
			scrollRect.horizontalNormalizedPosition =  Mathf.Lerp (startPosition, endPosition, t0);
			scrollRect.verticalNormalizedPosition =  Mathf.Lerp (startPosition, endPosition, t0);
			yield return null;
		}

	}
}
