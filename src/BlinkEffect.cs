using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {

	Vector3 scale;

	// Use this for initialization
	void Start () {
		scale = this.gameObject.transform.localScale;
		StartCoroutine("blink");
	}

	/// <summary>
	/// Hidden 0.3 s by scaling to zero, shown 0.3 s, then the cycle starts again.
	/// </summary>
	IEnumerator blink(){
		yield return new WaitForSeconds(0.3f);
		this.gameObject.transform.localScale = new Vector2(0, 0);
		yield return new WaitForSeconds(0.3f);
		this.gameObject.transform.localScale = scale;
		StartCoroutine("blink");
	}
}
