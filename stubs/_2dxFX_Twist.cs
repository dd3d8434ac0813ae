// Stand-in for 2DxFX's twist effect, plain: there is no renderer, so Distortion is only held.
using UnityEngine;

public class _2dxFX_Twist : MonoBehaviour
{
    public float Distortion;
}
