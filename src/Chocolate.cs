/*
 * Runs an ingredient-adding scene. On start the bowl jumps into place. Each ingredient handler
 * (water, suger, chock) disables that ingredient's tk2dButton, hides the f1 hint sprite and starts
 * a timed coroutine. That coroutine animates the ingredient, plays its particles and sound, grows
 * a fill sprite whose completion calls comp, then slides the ingredient away and plays a numbered
 * DOTween id. next plays a star burst and then loads "chocolatemoulding". finger1 and finger2 show
 * the hint sprites again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;//for scene management
using DG.Tweening;


public class chocolate : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
     
         // Jump to the target position with power 1, 2 bounces, lasting 1 second and not snapped,
         // starting after a 0.5 second delay.
         GameObject.Find("bowl").transform.DOJump(new Vector3(0.3472412f, -0.8201453f, 0f), 1f, 2, 1f, false).SetDelay(0.5f);
    }
    void Update()
    {

        // GetKeyDown is true only on the frame the key goes down, so a held key requests the load
        // once.
        if (Input.GetKeyDown(KeyCode.Escape)) // to move back scene by pressing Esc Key
        {
            // Index 1 is a fixed build index, so Escape always loads that scene, whichever scene
            // this is.
            Application.LoadLevel(1);
        }  
    }
    void water()
    {
     
        // Turning off this ingredient's tk2dButton first means a second press can't start an
        // overlapping copy of the sequence.
        GameObject.Find("water").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("f1").GetComponent<SpriteRenderer>().enabled = false;
        // The coroutine is started by its string name, so renaming pani without changing this
        // string stops the sequence from running.
        StartCoroutine("pani");

     
    }
    /// <summary>
    /// Timeline from the call: at 0.5s the animator starts, at 2.3s (0.5 + 0.5 delay + 1.3 scale)
    /// comp fires, at 3.5s the animator stops, at 4.5s the ingredient slides out, and at 5.5s tween
    /// id "1" plays.
    /// </summary>
    IEnumerator pani()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("water").GetComponent<Animator>().enabled = true;
        GameObject.Find("wat").transform.GetComponent<AudioSource>().PlayDelayed(0.2f);
        GameObject.Find("wp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("www").GetComponent<ParticleSystem>().Play();
        // Grows the fill sprite to full size over 1.3s after a 0.5s delay. Its completion triggers
        // the shared sparkle and sound in comp.
        GameObject.Find("wl").transform.DOScale(new Vector3(1f, 1f, 1f), 1.3f).SetDelay(0.5f).OnComplete(comp);
         yield return new WaitForSeconds(3f);
        GameObject.Find("water").GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(1f);
        GameObject.Find("water").transform.DOMoveX(8f, 1f, false);
        yield return new WaitForSeconds(1f);
        // Plays every tween tagged with id "1". Each ingredient's sequence ends on its own id
        // ("1", "2", "3").
        DOTween.Play("1");
    }

    void suger()
    {
       
		  
        GameObject.Find("suger").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("f1").GetComponent<SpriteRenderer>().enabled = false;
        // Like water, this is started by its string name, so it must match the coroutine chni
        // exactly.
        StartCoroutine("chni");
        
     

    }
    IEnumerator chni()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("suger").GetComponent<Animator>().enabled = true;

        GameObject.Find("sug").GetComponent<ParticleSystem>().Play();
		  GameObject.Find("ss").GetComponent<ParticleSystem>().Play();
        GameObject.Find("dr").transform.GetComponent<AudioSource>().PlayDelayed(0.2f);
        GameObject.Find("sl").transform.DOScale(new Vector3(1f, 1f, 1f), 1.3f).SetDelay(0.5f).OnComplete(comp);
        yield return new WaitForSeconds(3f);
        GameObject.Find("suger").GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(1f);
        GameObject.Find("suger").transform.DOMoveX(8f, 1f, false);
        yield return new WaitForSeconds(1f);
        DOTween.Play("2");
    }
    void chock()
    {
        GameObject.Find("chock").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("f1").GetComponent<SpriteRenderer>().enabled = false;
        StartCoroutine("sirap");
    }
    IEnumerator sirap()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("chock").GetComponent<Animator>().enabled = true;

        GameObject.Find("wp").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sy").GetComponent<ParticleSystem>().Play();
		GameObject.Find("bul").GetComponent<ParticleSystem>().Play();
        GameObject.Find("wat").transform.GetComponent<AudioSource>().PlayDelayed(0.2f);
        // The chocolate step reuses the water particle "wp" and the "wat" sound, and adds its own
        // "sy" and "bul" effects.
        GameObject.Find("syl").transform.DOScale(new Vector3(1f, 1f, 1f), 1.3f).SetDelay(0.5f).OnComplete(comp);
        yield return new WaitForSeconds(3f);
        GameObject.Find("chock").GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(1f);
        GameObject.Find("chock").transform.DOMoveX(8f, 1f, false);
      
        yield return new WaitForSeconds(1f);
        DOTween.Play("3");
    }
	/// <summary>
	/// Shared completion callback for all three fill-scale tweens. The sound starts 0.7s after the
	/// particles.
	/// </summary>
	void comp()
	{
		GameObject.Find("co").GetComponent<ParticleSystem>().Play();
        GameObject.Find("mg").GetComponent<AudioSource>().PlayDelayed(0.7f);

	}
    void next()
    {
        StartCoroutine("wait");
    }
    IEnumerator wait()
    {
        // The star particle starts one second before the scene load, so it is visible before the
        // scene changes.
        GameObject.Find("star").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("chocolatemoulding");

    }
    public void finger1()
    {
        // Shows the f1 hint again. Each ingredient handler hides it when pressed.
        GameObject.Find("f1").GetComponent<SpriteRenderer>().enabled = true;


    }
    public void finger2()
    {
        GameObject.Find("f2").GetComponent<SpriteRenderer>().enabled = true;
    }


}
