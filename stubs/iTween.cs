// Stand-in for iTween, the tween add-on: a small working replacement written from the game's calls.
// Each tween is a script on its object that moves, turns or scales it every frame along its ease.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBack, easeInBack, easeInOutBack, easeOutBounce, easeInBounce, easeOutQuad, easeOutSine }

    public enum LoopType { none, pingPong }

    private string method;
    private Hashtable args;
    private Vector3 from;
    private Vector3 to;
    private float duration;
    private float elapsed;
    private bool paused;
    private static readonly System.Random random = new System.Random();

    /// <summary>Pairs of key and value; keys are matched whatever their case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void MoveAdd(GameObject target, Hashtable args) { Launch(target, "moveadd", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }
    public static void Pause(GameObject target) { Hold(target, true); }
    public static void Resume(GameObject target) { Hold(target, false); }

    private static string Kind(string method) { return method == "moveadd" ? "move" : method; }

    /// <summary>A new tween replaces one of the same kind (move, rotate, scale) running on the object.</summary>
    private static void Launch(GameObject target, string method, Hashtable args)
    {
        foreach (Component c in target.components)
            if (c is iTween running && Kind(running.method) == Kind(method)) Destroy(running);
        iTween tween = target.AddComponent<iTween>();
        tween.method = method;
        tween.args = args;
    }

    private static void Hold(GameObject target, bool paused)
    {
        foreach (Component c in target.components)
            if (c is iTween tween) tween.paused = paused;
    }

    private float Number(string key) { return Convert.ToSingle(args[key]); }

    private bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

    private Vector3 Current()
    {
        switch (method)
        {
            case "rotate": return transform.localRotation.eulerAngles;
            case "scale": return transform.localScale;
            default: return Local ? transform.localPosition : transform.position;
        }
    }

    private void Apply(Vector3 value)
    {
        switch (method)
        {
            case "rotate": transform.localRotation = Quaternion.Euler(value.x, value.y, value.z); break;
            case "scale": transform.localScale = value; break;
            default:
                if (Local) transform.localPosition = value;
                else transform.position = value;
                break;
        }
    }

    /// <summary>Reads where the tween starts and ends; an axis it is not given stays as it is.</summary>
    private void Start()
    {
        from = Current();
        // A shake's x, y and z are its reach; the other tweens' are where they end.
        Vector3 basis = method == "shake" ? new Vector3(0f, 0f, 0f) : args.ContainsKey("position") ? (Vector3)args["position"] : from;
        float[] start = { from.x, from.y, from.z };
        float[] end = { basis.x, basis.y, basis.z };
        string[] axes = { "x", "y", "z" };
        for (int i = 0; i < 3; i++)
        {
            if (!args.ContainsKey(axes[i])) continue;
            end[i] = (method == "moveadd" ? start[i] : 0f) + Number(axes[i]);
            // Turns take the shorter way round.
            if (method == "rotate") end[i] = start[i] + (float)(((end[i] - start[i]) % 360.0 + 540.0) % 360.0 - 180.0);
        }
        to = new Vector3(end[0], end[1], end[2]);
        if (args.ContainsKey("time")) duration = Number("time");
        else if (args.ContainsKey("speed"))
        {
            Vector3 d = to - from;
            duration = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Number("speed");
        }
        else duration = 1f;
    }

    private void Update()
    {
        if (paused) return;
        elapsed += Time.deltaTime;
        bool pingPong = args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.pingPong;
        float t = elapsed / duration;
        if (pingPong)
        {
            t %= 2f;
            if (t > 1f) t = 2f - t;
        }
        else t = Math.Min(t, 1f);
        float p = Ease(args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear, t);
        if (method == "shake")
        {
            float fade = 1f - t;
            Apply(new Vector3(from.x + Jitter(to.x * fade), from.y + Jitter(to.y * fade), from.z + Jitter(to.z * fade)));
        }
        else Apply(new Vector3(from.x + (to.x - from.x) * p, from.y + (to.y - from.y) * p, from.z + (to.z - from.z) * p));
        if (!pingPong && t >= 1f) Destroy(this);
    }

    private static float Jitter(float amount) { return amount * (float)(random.NextDouble() * 2.0 - 1.0); }

    private static float Ease(EaseType ease, float t)
    {
        const float s = 1.70158f;
        const float s2 = s * 1.525f;
        switch (ease)
        {
            case EaseType.easeOutBack: t -= 1f; return t * t * ((s + 1f) * t + s) + 1f;
            case EaseType.easeInBack: return t * t * ((s + 1f) * t - s);
            case EaseType.easeInOutBack:
                t *= 2f;
                if (t < 1f) return t * t * ((s2 + 1f) * t - s2) / 2f;
                t -= 2f;
                return (t * t * ((s2 + 1f) * t + s2) + 2f) / 2f;
            case EaseType.easeOutBounce: return Bounce(t);
            case EaseType.easeInBounce: return 1f - Bounce(1f - t);
            case EaseType.easeOutQuad: return t * (2f - t);
            case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2.0);
            default: return t;
        }
    }

    private static float Bounce(float t)
    {
        const float k = 7.5625f;
        if (t < 1f / 2.75f) return k * t * t;
        if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return k * t * t + 0.75f; }
        if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return k * t * t + 0.9375f; }
        t -= 2.625f / 2.75f;
        return k * t * t + 0.984375f;
    }
}
