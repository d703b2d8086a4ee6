/*
 * Scene controller that reloads the previous build index on Escape, and through next plays a star
 * effect, waits 1 s and loads "jellyfreezing".
 */
using UnityEngine;
using System.Collections;

public class jellymoulding : MonoBehaviour {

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
						Application.LoadLevel("jellyfreezing");
						      // Runs right after the scene load is requested, showing the
						      // interstitial under the name "ads".
						      DMAD.Instance.ShowInterstitial("ads");
				}
void comp()
{
				GameObject.Find ("co").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("mg").GetComponent<AudioSource> ().PlayDelayed (0.7f);
}
				public void finger3()
				{
								GameObject.Find ("f1").GetComponent<SpriteRenderer> ().enabled = true;
				}
}
