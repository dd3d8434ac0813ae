/*
 * Keeps its object across scene loads and repeatedly blinks a sprite found by name, setting its
 * alpha to zero and back to one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Dont_Destroy : MonoBehaviour {

    // Use this for initialization
    void Start () {
        DontDestroyOnLoad(this.gameObject);
        StartCoroutine("blinks");

    }

    IEnumerator blinks()
    {
        yield return new WaitForSeconds(0.3f);
        // Alpha 0 hides the sprite after 0.3 seconds, and it reappears 0.7 seconds later.
        GameObject.Find("blinks").GetComponent<tk2dSprite>().color = new Color(1f,1f, 1f, 0f);
        yield return new WaitForSeconds(0.7f);
        GameObject.Find("blinks").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        StartCoroutine("blinks");

    }

    // Update is called once per frame
    void Update () {
		
	}
}
