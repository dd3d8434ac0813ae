using UnityEngine;

public class bouncyEffect : MonoBehaviour {
	public float bounceMax = 0.05f;
	// Use this for initialization
	void Start () {
		// Rises 0.2 units and falls back, half a second each way.
		iTween.MoveAdd(this.gameObject,iTween.Hash("y",0.2f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce,"looptype",iTween.LoopType.pingPong));
		// Tilts 5 degrees past the angle it starts at, and back.
		iTween.RotateTo(this.gameObject,iTween.Hash("z",this.gameObject.transform.localRotation.eulerAngles.z+5f,"time",0.2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
