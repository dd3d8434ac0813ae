using UnityEngine;

/// <summary>
/// Holds what the player chose for the whole run: the flavour picked in selection and the
/// decoration steps done. Made on first use and kept across scene loads.
/// </summary>
public class GameManager : MonoBehaviour
{
    private static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("GameManager").AddComponent<GameManager>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }

    public bool vanilla;
    public bool chocolate;
    public bool apple;
    public bool pineapple;
    public bool strawberry;

    public bool s1;
    public bool s2;
    public bool s3;
    public bool s4;
    public bool s5;
}
