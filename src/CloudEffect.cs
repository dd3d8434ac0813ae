/*
 * Loops an object's linear drift: it tweens to the final point, then jumps back to the initial
 * point and repeats.
 */
using UnityEngine;
using System.Collections;

public class CloudEffect : MonoBehaviour {
	public float finalx;
	public float finaly;
	public float initialx;
	public float initialy;
	public float time;
	// Use this for initialization
	void Start () {
		moveLeft();
	}
	
	void moveLeft(){
		StartCoroutine(reposition());
		iTween.MoveTo(this.gameObject,iTween.Hash("x",finalx,"y",finaly,"time",time,"easeType",iTween.EaseType.linear));
	}
	IEnumerator reposition(){
		// Waiting for the tween's own duration makes the reset land when the move finishes.
		yield return new WaitForSeconds(time);
		this.gameObject.transform.position =new Vector2(initialx,initialy);
		moveLeft();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
