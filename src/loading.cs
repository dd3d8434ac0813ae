/*
 * Shows a looping three-dot loading animation and, eight seconds after Start, loads the scene that
 * follows this one in build order.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {
	void Start () {
	
		// Loading the next scene destroys this object, which also ends the animation loop.
		StartCoroutine ("strt");

		Invoke ("w8", 8.0f);


	}
	/// <summary>
	/// One cycle takes 1.6 seconds (0.1 + 0.5 + 0.5 + 0.5): dot 1, then dots 1 and 2, then all
	/// three, then none. It then starts a fresh copy of itself rather than looping inside.
	/// </summary>
	IEnumerator strt(){

		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("dot1").transform.localScale = new Vector2 (1,1);
		GameObject.Find ("dot2").transform.localScale = new Vector2 (0,0);
		GameObject.Find ("dot3").transform.localScale = new Vector2 (0,0);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("dot1").transform.localScale = new Vector2 (1,1);
		GameObject.Find ("dot2").transform.localScale = new Vector2 (1,1);
        GameObject.Find("dot3").transform.localScale = new Vector2(0, 0);
        yield return new WaitForSeconds(0.5f);
		GameObject.Find ("dot1").transform.localScale = new Vector2 (1,1);
		GameObject.Find ("dot2").transform.localScale = new Vector2 (1,1);
		GameObject.Find ("dot3").transform.localScale = new Vector2 (1,1);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("dot1").transform.localScale = new Vector2 (0,0);
		GameObject.Find ("dot2").transform.localScale = new Vector2 (0,0);
		GameObject.Find ("dot3").transform.localScale = new Vector2 (0,0);
		StartCoroutine ("strt");



	}

	void w8(){

		// loadedLevel+1 means this scene must sit directly before its target in the build list.
		Application.LoadLevel (Application.loadedLevel+1);

	}


	void Update () {
	
	}
}
