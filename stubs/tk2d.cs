// Stand-ins for 2D Toolkit's sprite and button, plain: they hold what the game sets on them.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);
}

public class tk2dButton : MonoBehaviour
{
}
