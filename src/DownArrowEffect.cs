/*
 * Bobs the object 0.2 units down from its starting position and back, easing out, every half
 * second.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(this.gameObject.transform.position.x,
			this.gameObject.transform.position.y-0.2f,0f),"easeType", iTween.EaseType.easeOutSine,"time",.5f,"loopType", iTween.LoopType.pingPong));
	}
}
