// Stand-in for iTween, the outside tween library (not served): each tween is a component that moves or
// scales its object over the frames with its ease, with only the keys and eases the game uses.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeInBack, easeInBounce }
    public enum LoopType { none, pingPong }

    bool move, pingPong;
    Hashtable args;
    Vector3 from, to;
    float time, elapsed;
    EaseType ease;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (var i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, true, args);

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, false, args);

    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) Destroy(tween);
    }

    // "islocal" needs nothing here: the stand-in's local and world positions agree.
    static void Launch(GameObject target, bool move, Hashtable args)
    {
        foreach (var running in target.GetComponents<iTween>().Where(t => t.move == move))
        {
            // Asked again for the very tween that runs, as from an Update, iTween lets it run on.
            if (running.args.Count == args.Count && args.Keys.Cast<object>().All(k => Equals(running.args[k], args[k]))) return;
            Destroy(running);
        }
        var tween = target.AddComponent<iTween>();
        var now = move ? target.transform.localPosition : target.transform.localScale;
        var to = new Vector3(args.ContainsKey("x") ? (float)args["x"] : now.x, args.ContainsKey("y") ? (float)args["y"] : now.y, now.z);
        var way = to - now;
        tween.move = move;
        tween.args = args;
        tween.from = now;
        tween.to = to;
        tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
        tween.pingPong = args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.pingPong;
        tween.time = args.ContainsKey("speed")
            ? (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z) / (float)args["speed"]
            : args.ContainsKey("time") ? (float)args["time"] : 1f;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        var t = time > 0 ? elapsed / time : 1f;
        // pingPong runs there and back again until it is stopped.
        t = pingPong ? 1 - Math.Abs(t % 2 - 1) : Math.Min(t, 1);
        var value = from + (to - from) * Ease(t);
        if (move) transform.localPosition = value;
        else transform.localScale = value;
        if (!pingPong && elapsed >= time) Destroy(this);
    }

    float Ease(float t)
    {
        switch (ease)
        {
            case EaseType.easeOutBounce: return Bounce(t);
            case EaseType.easeInBounce: return 1 - Bounce(1 - t);
            case EaseType.easeInBack: return t * t * (2.70158f * t - 1.70158f);
            default: return t;
        }
    }

    static float Bounce(float t)
    {
        if (t < 1 / 2.75f) return 7.5625f * t * t;
        if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + .75f; }
        if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + .9375f; }
        t -= 2.625f / 2.75f;
        return 7.5625f * t * t + .984375f;
    }
}
