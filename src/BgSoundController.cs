/*
 * Keeps a single object alive across scene loads and exposes it through a static accessor.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour
{

    private static BgSoundController instance = null;

    public static BgSoundController Instance
    {
        get { return instance; }
    }
    void Awake()
    {
        if (instance != null && instance != this)
        {
            // The return skips DontDestroyOnLoad for the duplicate that is being destroyed.
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }

}
