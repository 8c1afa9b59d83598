// Stand-in for the iTween tween library, which no registry serves: MoveTo, ScaleTo, RotateTo and
// Stop with the keys, eases and loops that the game uses. A tween is a component on the object it
// changes, advanced by its own Update; the value is read when its delay ends.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType { none, loop, pingPong }
    public enum EaseType { linear, easeOutSine, easeOutBounce, easeInElastic, easeOutElastic }

    string kind;
    Hashtable args;
    Vector3 from, to;
    float time = 1, delay, elapsed;
    bool running, back;

    // Keys in any case.
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) hash[((string)args[i]).ToLower()] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

    public static void Stop(GameObject target)
    {
        while (target.GetComponent<iTween>() != null) Destroy(target.GetComponent<iTween>());
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        if (args.Contains("delay")) tween.delay = Convert.ToSingle(args["delay"]);
    }

    Vector3 Value
    {
        get
        {
            if (kind == "scale") return transform.localScale;
            if (kind == "rotate") return transform.eulerAngles;
            return args.Contains("islocal") && (bool)args["islocal"] ? transform.localPosition : transform.position;
        }
        set
        {
            if (kind == "scale") transform.localScale = value;
            else if (kind == "rotate") transform.eulerAngles = value;
            else if (args.Contains("islocal") && (bool)args["islocal"]) transform.localPosition = value;
            else transform.position = value;
        }
    }

    float Axis(string key, float current) { return args.Contains(key) ? Convert.ToSingle(args[key]) : current; }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (!running)
        {
            if (elapsed < delay) return;
            running = true;
            elapsed -= delay;
            from = Value;
            to = args.Contains("position") ? (Vector3)args["position"] : new Vector3(Axis("x", from.x), Axis("y", from.y), Axis("z", from.z));
            if (args.Contains("time")) time = Convert.ToSingle(args["time"]);
            else if (args.Contains("speed")) time = (to - from).magnitude / Convert.ToSingle(args["speed"]);
        }
        float t = time > 0 ? Math.Min(elapsed / time, 1) : 1;
        Value = from + (to - from) * Ease(back ? 1 - t : t);
        if (t < 1) return;
        LoopType loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        if (loop != LoopType.none)
        {
            elapsed = 0;
            back = loop == LoopType.pingPong && !back;
            return;
        }
        Destroy(this);
        if (args.Contains("oncomplete"))
            (args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject).SendMessage((string)args["oncomplete"]);
    }

    float Ease(float t)
    {
        EaseType ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
        double c = 2 * Math.PI / 3;
        switch (ease)
        {
            case EaseType.easeOutSine:
                return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeOutElastic:
                return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * c) + 1);
            case EaseType.easeInElastic:
                return t <= 0 || t >= 1 ? t : (float)(-Math.Pow(2, 10 * t - 10) * Math.Sin((t * 10 - 10.75) * c));
            case EaseType.easeOutBounce:
                if (t < 1 / 2.75f) return 7.5625f * t * t;
                if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                t -= 2.625f / 2.75f;
                return 7.5625f * t * t + 0.984375f;
            default:
                return t;
        }
    }
}
