// Stand-in for the iTween tweening plug-in: a tween is a component on its object that moves or
// scales it linearly over "time" (default 1 s) after "delay", on scaled time. A new tween on an
// object replaces its running one.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        spring
    }

    static readonly Dictionary<GameObject, iTween> running = new Dictionary<GameObject, iTween>();

    bool scale;
    bool begun;
    float delay;
    float time;
    float elapsed;
    Vector3 from;
    Vector3 to;

    /// <summary>
    /// Builds the argument table from name and value pairs.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, false, false);
    }

    /// <summary>
    /// Starts at the given values and ends where the object was.
    /// </summary>
    public static void MoveFrom(GameObject target, Hashtable args)
    {
        Launch(target, args, false, true);
    }

    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        Launch(target, args, true, true);
    }

    public static void Stop(GameObject target)
    {
        if (running.Remove(target, out iTween tween))
        {
            Destroy(tween);
            tween.enabled = false;
        }
    }

    static void Launch(GameObject target, Hashtable args, bool scale, bool reversed)
    {
        Stop(target);
        iTween tween = target.AddComponent<iTween>();
        running[target] = tween;
        tween.scale = scale;
        tween.delay = Number(args, "delay", 0);
        tween.time = Number(args, "time", 1);
        Vector3 now = tween.Current;
        Vector3 given = new Vector3(Number(args, "x", now.x), Number(args, "y", now.y), Number(args, "z", now.z));
        tween.to = reversed ? now : given;
        if (reversed)
        {
            tween.begun = true;
            tween.from = given;
            tween.Current = given;
        }
    }

    static float Number(Hashtable args, string name, float fallback)
    {
        return args.ContainsKey(name) ? Convert.ToSingle(args[name]) : fallback;
    }

    Vector3 Current
    {
        get { return scale ? transform.localScale : transform.position; }
        set
        {
            if (scale)
            {
                transform.localScale = value;
            }
            else
            {
                transform.position = value;
            }
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay)
        {
            return;
        }
        if (!begun)
        {
            begun = true;
            from = Current;
        }
        float done = time > 0 ? Mathf.Clamp01((elapsed - delay) / time) : 1;
        Current = Vector3.Lerp(from, to, done);
        if (done >= 1)
        {
            Stop(gameObject);
        }
    }
}
