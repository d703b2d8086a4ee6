/*
 * Records the player's topping choices for a chocolate. Start clears the four topping names in
 * GameManager. Each *_cg handler bumps a counter, sets its tk2dSprite to the chosen Sprite's name,
 * jumps it into place and copies the resulting sprite name back into GameManager. Update unlocks
 * tween id "2" once every topping has been picked at least once. next loads "eatchocolate" and
 * requests an interstitial.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;//for scene management
using DG.Tweening;
using UnityEngine.UI;

public class chocolatedecoration : MonoBehaviour {
    /// <summary>
    /// Picks per topping; only whether each reaches 1 matters.
    /// </summary>
    private int eyePicks, lollipopPicks, sprinklePicks, saucePicks;

    // Use this for initialization
    void Start()
    {

         // Nulls the singleton's topping names, so choices from an earlier visit don't carry into
         // this one.
         GameManager.Instance.eye = null;
        GameManager.Instance.sauce = null;
        GameManager.Instance.sprinkl = null;
        GameManager.Instance.lolipop = null;
    }
   public void eye_cg(Sprite ey)
    {
        eyePicks++;

        // A zero-duration DOScale snaps the object to full scale at once.
        GameObject.Find("eye").transform.DOScale(new Vector3(1f, 1f, 1f), 0f);
     
           
        // The chosen Sprite is used only for its name, which SetSprite looks up in this object's
        // tk2d collection.
        GameObject.Find("eye").GetComponent<tk2dSprite>().SetSprite(ey.name);
        GameObject.Find("eye").transform.DOJump(new Vector3(-0.03f, 1.32f, 0f), 1f, 2, 1f, false).OnComplete(comp);
        // The stored name is read back from CurrentSprite after SetSprite, so it reflects the
        // sprite the tk2d object actually shows.
        GameManager.Instance.eye = GameObject.Find("eye").GetComponent<tk2dSprite>().CurrentSprite.name;
        Debug.Log(GameManager.Instance.eye);

    }
    public void loli_cg(Sprite lo)
    {
        lollipopPicks++;
        // Here comp is attached to the zero-duration scale, so the sparkle fires at once. In
        // eye_cg it waits for the jump to land.
        GameObject.Find("candy").transform.DOScale(new Vector3(1f, 1f, 1f), 0f).OnComplete(comp);

        GameObject.Find("stick").transform.DOScale(new Vector3(1f, 1f, 1f), 0f);
        GameObject.Find("candy").GetComponent<tk2dSprite>().SetSprite(lo.name);
        // When the candy lands, btn plays tween ids "3", "4" and "5".
        GameObject.Find("candy").transform.DOJump(new Vector3(-0.19f, 0.88f, 0f), 1f, 2, 1f, false).OnComplete(btn);
        GameManager.Instance.lolipop = GameObject.Find("candy").GetComponent<tk2dSprite>().CurrentSprite.name;
        Debug.Log(GameManager.Instance.lolipop);
    }
    public void sprinkle_cg(Sprite sp)
    {
		sprinklePicks++;
		 GameObject.Find("spr").transform.DOScale(new Vector3(1f, 1f, 1f), 0f).OnComplete(comp);
        GameObject.Find("spr").GetComponent<tk2dSprite>().SetSprite(sp.name);
        GameObject.Find("spr").transform.DOJump(new Vector3(-0.13f, 0.56f, 0f), 1f, 2, 1f, false);
        GameManager.Instance.sprinkl = GameObject.Find("spr").GetComponent<tk2dSprite>().CurrentSprite.name;
        Debug.Log(GameManager.Instance.sprinkl);
    }
   public void souce_cg(Sprite soc)
    {
        saucePicks++;
         GameObject.Find("sau").transform.DOScale(new Vector3(1f, 1f, 1f), 0f).OnComplete(comp);
        GameObject.Find("sau").GetComponent<tk2dSprite>().SetSprite(soc.name);
        GameObject.Find("sau").transform.DOJump(new Vector3(-0.13f, 1.01f, 0f), 1f, 2, 1f, false);
        GameManager.Instance.sauce = GameObject.Find("sau").GetComponent<tk2dSprite>().CurrentSprite.name;
        Debug.Log(GameManager.Instance.sauce);
    }

    

    void btn()
    {
        DOTween.Play("3");
        DOTween.Play("4");
        DOTween.Play("5");
        
    }

    void Update()
    {
		
        // Repeat picks only push the counters higher, so once all four are at least 1 this stays
        // true and "2" is played again every frame.
        if (eyePicks >= 1 && lollipopPicks >= 1 && sprinklePicks >= 1 && saucePicks >= 1)
        {
            DOTween.Play("2");
        }


        if (Input.GetKeyDown(KeyCode.Escape)) // to move back scene by pressing Esc Key
        {
            // Goes one build index back, for example from scene 3 to scene 2.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
    void next()
    {
        StartCoroutine("wait");
    }
    IEnumerator wait()
    {
        GameObject.Find("star").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("eatchocolate");
        // The level load takes effect after this frame, so the interstitial request still runs.
        DMAD.Instance.ShowInterstitial("ads");

    }
    void comp()
    {
        GameObject.Find("co").GetComponent<ParticleSystem>().Play();
        GameObject.Find("mg").GetComponent<AudioSource>().PlayDelayed(0f);
    }
    public void scrolpanal()
    {
        // Scrolls panel "P" from 1 to 0 on both axes over 2 seconds.
        StartCoroutine(AutoScroll(GameObject.Find("P").GetComponent<ScrollRect>(), 1f, 0f, 2f));
       

    }
    IEnumerator AutoScroll(ScrollRect scrollRect, float startPosition, float endPosition, float duration)
    {

        
        yield return new WaitForSeconds(0.5f);

		print ("L");


        float t = 0.0f;
        while (t < 1.0)
        {
			 
            // t grows by the frame's share of the duration. At 60 fps with a 2s duration that is
            // about 0.0083 per frame, or roughly 120 frames. Mathf.Lerp clamps t at 1, so the
            // final frame lands exactly on endPosition.
            t += Time.deltaTime / duration;
            scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            scrollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t);
            yield return null;
        }

    }
}
