/*
 * Tilts the object 5 degrees, then rocks it back and forth to a z of -5 at a constant speed.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour
{
    void Start()
    {
        transform.Rotate(new Vector3(0,0,5));
        iTween.RotateTo(this.gameObject, iTween.Hash("z", -5f, "loopType", iTween.LoopType.pingPong, "speed", 45f, "easeType", iTween.EaseType.linear));

    }

    // Update is called once per frame
    void Update()
    {

    }
}
