/*
 * Records the player's single flavour choice in the shared GameManager singleton and gives visual
 * feedback for it. Start clears all five flags. Each call to btns sets one flag and clears the
 * other four, pops that choice's tick into view and hides the rest. It then starts final, which
 * after a short delay plays celebration effects and slides the object named next onto the screen.
 * The next method shows an interstitial ad and moves on to the following scene in build order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class selection : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Clearing every flag on entry means a flavour picked on an earlier visit to this scene
        // does not count until the player picks again.
        GameManager.Instance.vanilla = false;
        GameManager.Instance.chocolate = false;
        GameManager.Instance.apple = false;
        GameManager.Instance.pineapple = false;
        GameManager.Instance.strawberry = false;
    }
    /// <summary>
    /// The value of a picks the flavour: 1 strawberry, 2 vanilla, 3 apple, 4 pineapple, 5
    /// chocolate, and tick1 to tick5 follow the same numbers. Any other value matches no branch and
    /// changes nothing. After a valid call exactly one of the five flags is true.
    /// </summary>
    public void btns(int a)
    {
        if (a == 1)
        {
            GameManager.Instance.strawberry = true;
            GameManager.Instance.vanilla = false;
            GameManager.Instance.chocolate = false;
            GameManager.Instance.apple = false;
            GameManager.Instance.pineapple = false;
            // The chosen tick grows to scale 1 over 0.4 seconds with an overshoot ease, while the
            // other four drop to zero at once, so a previous choice's tick vanishes without
            // animation. GameObject.Find only finds active objects, so every tick must be active
            // in the scene or these lines throw.
            iTween.ScaleTo(GameObject.Find("tick1"), iTween.Hash("x", 1f, "y", 1f, "time", 0.4f, "easeType", iTween.EaseType.easeOutBack));
            GameObject.Find("tick2").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick3").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick4").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick5").transform.localScale = new Vector2(0f, 0f);
            // Because the coroutine is started by name, each click runs a fresh copy of final, and
            // clicking twice replays the effects twice.
            StartCoroutine("final");
        }
        if (a == 2)
        {
            GameManager.Instance.vanilla = true;
            GameManager.Instance.strawberry = false;
            GameManager.Instance.chocolate = false;
            GameManager.Instance.apple = false;
            GameManager.Instance.pineapple = false;
            iTween.ScaleTo(GameObject.Find("tick2"), iTween.Hash("x", 1f, "y", 1f, "time", 0.4f, "easeType", iTween.EaseType.easeOutBack));
            GameObject.Find("tick1").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick3").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick4").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick5").transform.localScale = new Vector2(0f, 0f);
            StartCoroutine("final");
        }
        if (a == 3)
        {
            GameManager.Instance.apple = true;
            GameManager.Instance.vanilla = false;
            GameManager.Instance.chocolate = false;
            GameManager.Instance.strawberry = false;
            GameManager.Instance.pineapple = false;
            iTween.ScaleTo(GameObject.Find("tick3"), iTween.Hash("x", 1f, "y", 1f, "time", 0.4f, "easeType", iTween.EaseType.easeOutBack));
            GameObject.Find("tick2").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick1").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick4").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick5").transform.localScale = new Vector2(0f, 0f);
            StartCoroutine("final");
        }
        if (a == 4)
        {
            GameManager.Instance.pineapple = true;
            GameManager.Instance.vanilla = false;
            GameManager.Instance.chocolate = false;
            GameManager.Instance.apple = false;
            GameManager.Instance.strawberry = false;
            iTween.ScaleTo(GameObject.Find("tick4"), iTween.Hash("x", 1f, "y", 1f, "time", 0.4f, "easeType", iTween.EaseType.easeOutBack));
            GameObject.Find("tick2").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick3").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick1").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick5").transform.localScale = new Vector2(0f, 0f);
            StartCoroutine("final");
        }
        if (a == 5)
        {
            GameManager.Instance.chocolate = true;
            GameManager.Instance.vanilla = false;
            GameManager.Instance.strawberry = false;
            GameManager.Instance.apple = false;
            GameManager.Instance.pineapple = false;
            iTween.ScaleTo(GameObject.Find("tick5"), iTween.Hash("x", 1f, "y", 1f, "time", 0.4f, "easeType", iTween.EaseType.easeOutBack));
            GameObject.Find("tick2").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick3").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick4").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("tick1").transform.localScale = new Vector2(0f, 0f);
            StartCoroutine("final");
        }


    }

    /// <summary>
    /// Waits 0.2 seconds, partway through the 0.4 second tick animation, then fires the particles
    /// and both sounds. The next object is tweened only along x, to 4.06 over 0.75 seconds, and its
    /// y and z stay where they are.
    /// </summary>
    IEnumerator final()
    {

        yield return new WaitForSeconds(0.2f);

        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("taskparticles").GetComponent<AudioSource>().Play();
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();

        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.06f, "time", 0.75f, "easeType", iTween.EaseType.easeOutBack));



    }

    void next()
    {
        // Shows the interstitial ad first, then loads the scene at the build index after the
        // current one, which must exist for the load to succeed.
        ElneRexAds.Show_Interstatial();
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
