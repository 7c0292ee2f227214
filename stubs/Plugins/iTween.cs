// Stand-in for the iTween animation plug-in: a small working replacement written from the scripts'
// calls only (Hash, ScaleTo, MoveBy, EaseType, LoopType). Each call adds an iTween component to the
// target that moves the value every frame in scaled time and removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeOutQuad, easeInOutBack }

    public enum LoopType { none, pingPong }

    float time, elapsed;
    EaseType easeType;
    LoopType loopType;
    Action<float> step; // sets the value for an eased fraction 0..1
    bool done;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    /// <summary>Scales to x, y, z (missing axes keep their value) over "time" s or at "speed" units/s.</summary>
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Vector3 a = t.localScale;
        Vector3 b = new Vector3(Get(args, "x", a.x), Get(args, "y", a.y), Get(args, "z", a.z));
        float time = args.Contains("speed") ? (b - a).magnitude / Get(args, "speed", 1f) : Get(args, "time", 1f);
        Launch(target, args, time, e => t.localScale = a + (b - a) * e);
    }

    /// <summary>Moves the position by "position" over "time" s, adding each frame's share, so moves add up.</summary>
    public static void MoveBy(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Vector3 offset = (Vector3)args["position"];
        float last = 0f;
        Launch(target, args, Get(args, "time", 1f), e => { t.position += offset * (e - last); last = e; });
    }

    static float Get(Hashtable args, string key, float def) => args.Contains(key) ? Convert.ToSingle(args[key]) : def;

    static void Launch(GameObject target, Hashtable args, float time, Action<float> step)
    {
        iTween it = target.AddComponent<iTween>();
        it.time = time;
        it.step = step;
        it.easeType = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutQuad;
        it.loopType = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
    }

    void Update()
    {
        if (done || step == null) return;
        elapsed += Time.deltaTime;
        float f = time > 0 ? elapsed / time : 1f;
        if (loopType == LoopType.none && f >= 1f)
        {
            step(1f);
            done = true;
            Destroy(this);
            return;
        }
        f %= 2f; // pingPong: there and back
        if (f > 1f) f = 2f - f;
        step(Ease(f));
    }

    float Ease(float f)
    {
        switch (easeType)
        {
            case EaseType.easeInOutBack:
                const float c = 1.70158f * 1.525f;
                return f < 0.5f
                    ? 2f * f * f * ((c + 1f) * 2f * f - c)
                    : 1f + 2f * (f - 1f) * (f - 1f) * ((c + 1f) * (2f * f - 2f) + c);
            default: return f * (2f - f); // easeOutQuad
        }
    }
}
