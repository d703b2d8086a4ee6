/*
 * Runs the jelly decoration step: four pick methods each take a Sprite, show and re-skin one
 * topping object and record its sprite name in GameManager. Start clears those four GameManager
 * fields so that earlier choices don't carry over. Update counts picks per category and plays
 * DOTween id "2" once all four have been chosen at least once. A scroll helper slides a ScrollRect
 * from one end to the other, and wait moves on to the eating scene and requests an interstitial
 * ad.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
public class jellydecoration : MonoBehaviour {
	
	/// <summary>
	/// Pick counters per category; only whether each is at least 1 matters in Update.
	/// </summary>
	int eyePicks,lollipopPicks,sprinklePicks,saucePicks;
	// Use this for initialization
	void Start () {
		GameManager.Instance.eye = null;
		GameManager.Instance.sauce = null;
		GameManager.Instance.sprinkl = null;
		GameManager.Instance.lolipop = null;
	}
	
	public void eye_cg(Sprite ey)
	{	eyePicks++;
		GameObject.Find("eye")
			.transform.DOScale(new Vector3(1f, 1f, 1f), 0f);
		GameObject.Find("eye")
			.GetComponent<tk2dSprite>().SetSprite (ey.name);
		GameObject.Find("eye")
			.transform.DOJump(new Vector3(-0.02999999f,1.32f,0), 1f, 2, 1f, false).OnComplete(comp);
		
		// Saves the sprite name that tk2d now reports, so the later scene reads the name that was
		// actually applied.
		GameManager.Instance.eye = GameObject.Find ("eye")
			.GetComponent<tk2dSprite>().CurrentSprite.name;
		
		Debug.Log(GameManager.Instance.eye);
	}
	
	public void loli_cg(Sprite lo)
	{
		lollipopPicks++;
		GameObject.Find("candy")
			.transform.DOScale(new Vector3(1f, 1f, 1f), 0f).OnComplete(comp);
		GameObject.Find("stick")
			.transform.DOScale(new Vector3(1f, 1f, 1f), 0f);
		GameObject.Find("candy")
			.GetComponent<tk2dSprite>().SetSprite (lo.name);
		GameObject.Find("candy")
			.transform.DOJump(new Vector3(-0.19f,0.88f,0), 1f, 2, 1f, false).OnComplete (btn);

		GameManager.Instance.lolipop = GameObject.Find ("candy")
			.GetComponent<tk2dSprite>().CurrentSprite.name;
		
		Debug.Log(GameManager.Instance.lolipop);

	}
	
	public void sprinkle_cg(Sprite sp)
	{
		sprinklePicks++;
		GameObject.Find("spr")
			.transform.DOScale(new Vector3(1f, 1f, 1f), 0f).OnComplete(comp);
		GameObject.Find("spr")
			.GetComponent<tk2dSprite>().SetSprite (sp.name);
		GameObject.Find("spr")
			.transform.DOJump(new Vector3(-0.13f,0.56f,0), 1f, 2, 1f, false);
		GameManager.Instance.sprinkl = GameObject.Find ("spr")
			.GetComponent<tk2dSprite>().CurrentSprite.name;
		
		Debug.Log(GameManager.Instance.sprinkl);

	}
	
	public void souce_cg(Sprite soc)
	{
		saucePicks++;
		GameObject.Find("sau")
			.transform.DOScale(new Vector3(1f, 1f, 1f), 0f).OnComplete(comp);
		GameObject.Find("sau")
			.GetComponent<tk2dSprite>().SetSprite (soc.name);
		GameObject.Find("sau")
			.transform.DOJump(new Vector3(-0.13f,1.01f,0), 1f, 2, 1f, false);
		GameManager.Instance.sauce = GameObject.Find ("sau")
			.GetComponent<tk2dSprite>().CurrentSprite.name;
		
		Debug.Log(GameManager.Instance.sauce);
	}
	void btn()
	{
		DOTween.Play("3");
		DOTween.Play("4");
		DOTween.Play("5");
	}
	void Update () {
		// Stays true once all four are picked, so Play("2") is called again every frame after
		// that.
		if (eyePicks >= 1 && lollipopPicks >= 1 && sprinklePicks >= 1 && saucePicks >= 1)
		{
			DOTween.Play("2");
		}
		// Escape goes back one build index from the current scene.
		if (Input.GetKeyDown(KeyCode.Escape)) {Application.LoadLevel(Application.loadedLevel-1);}
	}


	void next(){
		StartCoroutine ("wait");
	}
	IEnumerator wait()
	{
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
		yield	return new WaitForSeconds( 1f );
		Application.LoadLevel("eatjelly");
		// This runs just after the LoadLevel call, within the same coroutine step.
		DMAD.Instance.ShowInterstitial("ads");
	}

	/// <summary>
	/// Unlike jelly.comp, the sound starts with no delay.
	/// </summary>
	void comp(){
		GameObject.Find("co").GetComponent<ParticleSystem>().Play ();
		GameObject.Find("mg").GetComponent<AudioSource>().PlayDelayed(0);
	}
	public void scrolpanal(){
		StartCoroutine (AutoScroll (GameObject.Find("P").GetComponent<ScrollRect>(), 1, 0, 2));
	}
	/// <summary>
	/// Waits 0.5 s, then moves both scroll axes together from startPosition to endPosition. With
	/// duration 2, t rises by deltaTime/2 each frame, so about 120 frames at 60 fps; Mathf.Lerp
	/// clamps t, so the final overshoot stops exactly at endPosition.
	/// </summary>
	IEnumerator AutoScroll( ScrollRect scrollRect, float startPosition, float endPosition, float duration )
	{
		yield return new WaitForSeconds(0.5f);
		print ("L");
		float t = 0;
		while (t < 1.0f)
		{
			t += Time.deltaTime / duration;
			scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
			scrollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
			yield return null;
		}
	}
}
