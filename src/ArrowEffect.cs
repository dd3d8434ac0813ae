using UnityEngine;


public class ArrowEffect : MonoBehaviour
{
    void Start()
    {
        // Pulses x scale toward 0.98 and back forever.
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", .98, "loopType", iTween.LoopType.pingPong, "speed", 0.1f, "easeType", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
