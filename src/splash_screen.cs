/*
 * Plays an intro sequence of tweened objects and sounds, then loads the next scene. Start launches
 * two coroutines that run side by side on separate timers: strt moves, scales and blinks scene
 * objects and finally changes scene, while Sounds plays clips at fixed offsets. Neither waits for
 * the other, so they line up only through their hard-coded delays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class splash_screen : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        StartCoroutine("strt");
        StartCoroutine("Sounds");
    }

    /// <summary>
    /// The cumulative times are: ball_sound at 0.25 seconds, text_sound at 2.25, character_sound at
    /// 3.0 and 4.25, and text_sound at 5.5. All are triggered before strt changes scene at 7.35.
    /// </summary>
    IEnumerator Sounds()
    {
        yield return new WaitForSeconds(0.25f);
        GameObject.Find("ball_sound").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(2f);
        GameObject.Find("text_sound").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(0.75f);
        GameObject.Find("character_sound").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(1.25f);
        GameObject.Find("character_sound").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(1.25f);
        GameObject.Find("text_sound").GetComponent<AudioSource>().Play();
    }

    IEnumerator strt()
    {


        yield return new WaitForSeconds(0.1f);


        // The move to the origin and the rotation to z 0 run together over 2 seconds, and the wait
        // below matches that length, so vector starts only after circle settles.
        iTween.MoveTo(GameObject.Find("circle"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 2f, "easeType", iTween.EaseType.easeOutBack));
        iTween.RotateTo(GameObject.Find("circle"), iTween.Hash("z", 0.0f, "time", 2f, "easeType", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(2f);



        iTween.MoveTo(GameObject.Find("vector"), iTween.Hash("x", 0.00f, "y", 1.86f, "time", 0.75f, "easeType", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.75f);
        iTween.ScaleTo(GameObject.Find("girl"), iTween.Hash("x", 1f, "y", 1f, "time", 0.75f, "easeType", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("bell_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.25f);
        // Adding BlinkEffect here starts b6 to b10 blinking at about 3.6 seconds. blink1 is shown
        // for half a second, then hidden as the boy starts scaling in.
        GameObject.Find("b6").AddComponent<BlinkEffect>();
        GameObject.Find("b7").AddComponent<BlinkEffect>();
        GameObject.Find("b8").AddComponent<BlinkEffect>();
        GameObject.Find("b9").AddComponent<BlinkEffect>();
        GameObject.Find("b10").AddComponent<BlinkEffect>();
        GameObject.Find("blink1").transform.localScale = new Vector3(1, 1);
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("blink1").transform.localScale = new Vector3(0, 0);

        iTween.ScaleTo(GameObject.Find("boy"), iTween.Hash("x", 1f, "y", 1f, "time", 0.75f, "easeType", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("bell_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.25f);
        // The same pattern repeats for b1 to b5 and blink2 at about 4.85 seconds.
        GameObject.Find("b1").AddComponent<BlinkEffect>();
        GameObject.Find("b2").AddComponent<BlinkEffect>();
        GameObject.Find("b3").AddComponent<BlinkEffect>();
        GameObject.Find("b4").AddComponent<BlinkEffect>();
        GameObject.Find("b5").AddComponent<BlinkEffect>();
        GameObject.Find("blink2").transform.localScale = new Vector3(1, 1);
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("blink2").transform.localScale = new Vector3(0, 0);

        iTween.MoveTo(GameObject.Find("studio"), iTween.Hash("x", 0.00f, "y", -1.91f, "time", 0.75f, "easeType", iTween.EaseType.easeOutBounce));

        // This 2 second wait outlasts the 0.75 second drop of studio, and the scene changes at
        // about 7.35 seconds.
        yield return new WaitForSeconds(2f);
        Application.LoadLevel(Application.loadedLevel + 1);
    }



    // Update is called once per frame
    void Update()
    {

    }
}
