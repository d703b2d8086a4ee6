/*
 * Scene controller with the same shape as jellymoulding. Escape returns to the previous build
 * index, and next plays the star effect, waits 1 s and loads "freezing".
 */
using UnityEngine;
using System.Collections;

public class moulding : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
						Application.LoadLevel(Application.loadedLevel - 1);
			
		}
	}
				void next ()
				{
						StartCoroutine ("wait");
				}
				IEnumerator wait()
				{
						GameObject.Find ("star").GetComponent<ParticleSystem>().Play();
						yield return new WaitForSeconds(1f);
						Application.LoadLevel("freezing");
						        // Requested right after LoadLevel, in the same step, with the same
						        // "ads" name that jellymoulding uses.
						        DMAD.Instance.ShowInterstitial("ads");
				}
void comp()
{
				GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.7f);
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
