/*
 * Runs an ingredient-collecting step as a fixed chain in which items become draggable one at a
 * time. Start slides the trali object in and makes flour1 draggable. Each public method then hides
 * its item, shows a matching object at full scale, plays the shared ok effect and adds Drag and
 * bouncyEffect to the next item. The order is flour1, milk, sugars, oils, vanillas, starw1,
 * candy3, apple1, bakingpowder, eggs. The eggs method starts final, which celebrates and brings in
 * the next object ahead of the scene change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class shoping : MonoBehaviour
{




    // Use this for initialization
    void Start()
    {
        // Only x is tweened, to -2.74 over one second, so y and z keep their scene values.
        iTween.MoveTo(GameObject.Find("trali"), iTween.Hash("x", -2.74f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        // Drag and bouncyEffect are added at run time, so every item except flour1 gets no Drag
        // component until the method for the item before it runs.
        GameObject.Find("flour1").AddComponent<Drag>();
        GameObject.Find("flour1").AddComponent<bouncyEffect>();

    }

    /// <summary>
    /// Hiding uses scale zero instead of deactivating, so the object can still be found by
    /// GameObject.Find and keeps its components. Every method below follows this pattern with its
    /// own pair of objects.
    /// </summary>
    public void flour()
    {
        GameObject.Find("flour1").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("f1").transform.localScale = new Vector2(1f, 1f);

        // The ok object is shared, and its particles and sound replay for every item collected.
        GameObject.Find("ok").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ok").GetComponent<AudioSource>().Play();
        // Adding the components here is what unlocks milk, so if this method never runs, no later
        // item in the chain can be dragged.
        GameObject.Find("milk").AddComponent<Drag>();
        GameObject.Find("milk").AddComponent<bouncyEffect>();
    }
    public void milk()
    {
        GameObject.Find("milk").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("m1").transform.localScale = new Vector2(1f, 1f);


        GameObject.Find("ok").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ok").GetComponent<AudioSource>().Play();
        GameObject.Find("sugars").AddComponent<Drag>();
        GameObject.Find("sugars").AddComponent<bouncyEffect>();
    }
    public void sugar()
    {
        GameObject.Find("sugars").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("su1").transform.localScale = new Vector2(1f, 1f);

        GameObject.Find("ok").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ok").GetComponent<AudioSource>().Play();
        GameObject.Find("oils").AddComponent<Drag>();
        GameObject.Find("oils").AddComponent<bouncyEffect>();
    }
    public void oil()
    {
        GameObject.Find("oils").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("o1").transform.localScale = new Vector2(1f, 1f);

        GameObject.Find("ok").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ok").GetComponent<AudioSource>().Play();
        GameObject.Find("vanillas").AddComponent<Drag>();
        GameObject.Find("vanillas").AddComponent<bouncyEffect>();
    }
    public void vanilla()
    {
        GameObject.Find("vanillas").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("v1").transform.localScale = new Vector2(1f, 1f);

        GameObject.Find("ok").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ok").GetComponent<AudioSource>().Play();
        GameObject.Find("starw1").AddComponent<Drag>();
        GameObject.Find("starw1").AddComponent<bouncyEffect>();
    }
    public void starw1()
    {
        GameObject.Find("starw1").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("s1").transform.localScale = new Vector2(1f, 1f);

        GameObject.Find("ok").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ok").GetComponent<AudioSource>().Play();
        GameObject.Find("candy3").AddComponent<Drag>();
        GameObject.Find("candy3").AddComponent<bouncyEffect>();
    }

    public void candy3()
    {
        GameObject.Find("candy3").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("c1").transform.localScale = new Vector2(1f, 1f);

        GameObject.Find("ok").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ok").GetComponent<AudioSource>().Play();
        GameObject.Find("apple1").AddComponent<Drag>();
        GameObject.Find("apple1").AddComponent<bouncyEffect>();
    }
    public void apple1()
    {
        GameObject.Find("apple1").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("a1").transform.localScale = new Vector2(1f, 1f);

        GameObject.Find("ok").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ok").GetComponent<AudioSource>().Play();
        GameObject.Find("bakingpowder").AddComponent<Drag>();
        GameObject.Find("bakingpowder").AddComponent<bouncyEffect>();
    }
    public void bakingpowder()
    {
        GameObject.Find("bakingpowder").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("bp1").transform.localScale = new Vector2(1f, 1f);

        GameObject.Find("ok").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ok").GetComponent<AudioSource>().Play();
        GameObject.Find("eggs").AddComponent<Drag>();
        GameObject.Find("eggs").AddComponent<bouncyEffect>();
    }
    /// <summary>
    /// This is the last link in the chain: it unlocks nothing and instead starts the completion
    /// sequence.
    /// </summary>
    public void eggs()
    {

        GameObject.Find("eggs").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("e1").transform.localScale = new Vector2(1f, 1f);

        GameObject.Find("ok").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ok").GetComponent<AudioSource>().Play();

        // Because final is started by name, calling eggs again would run a second copy of it.
        StartCoroutine("final");
    }

    /// <summary>
    /// Counting from when it starts, the effects play at 0.1 seconds. The next object begins
    /// sliding to x 4.06 at 3.1 seconds and reaches it at 3.85, when the final wait ends and the
    /// coroutine finishes.
    /// </summary>
    IEnumerator final()
    {
        yield return new WaitForSeconds(0.1f);

        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("taskparticles").GetComponent<AudioSource>().Play();
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();



        yield return new WaitForSeconds(3f);
       
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.06f, "time", 0.75f, "easeType", iTween.EaseType.easeOutBack));
        
        yield return new WaitForSeconds(0.75f);
    }


    void next()
    {
        ElneRexAds.Show_Interstatial();
        // Advances to the scene at the next build index after showing the interstitial ad, and
        // that index must exist in the build settings.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
