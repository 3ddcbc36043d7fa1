// Stand-in for iTween, written from the game's calls: MoveTo ("x" and/or "y", "time", "delay",
// "islocal", "loopType" loop, "oncomplete" sent to "oncompletetarget"), RotateBy ("z" degrees at
// "speed" degrees a second), Stop and Hash. Each tween is a component on its target that moves it
// in scaled time, with plain linear easing, and ends exactly on its target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInOutBack
    }

    public enum LoopType
    {
        loop
    }

    Hashtable args;
    bool rotating;
    bool begun;
    float delay;
    float duration;
    float elapsed;
    Vector3 from;
    Vector3 to;
    Quaternion startRotation;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Add(target, args, false);
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
        Add(target, args, true);
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            Destroy(tween);
        }
    }

    static void Add(GameObject target, Hashtable args, bool rotating)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.rotating = rotating;
        tween.delay = Number(args, "delay", 0f);
        tween.duration = rotating && args.ContainsKey("speed")
            ? Math.Abs(Number(args, "z", 0f)) / Number(args, "speed", 1f)
            : Number(args, "time", 1f);
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    bool Local
    {
        get { return args.ContainsKey("islocal") && (bool)args["islocal"]; }
    }

    Vector3 Position
    {
        get { return Local ? transform.localPosition : transform.position; }
        set
        {
            if (Local)
            {
                transform.localPosition = value;
            }
            else
            {
                transform.position = value;
            }
        }
    }

    void Update()
    {
        if (delay > 0f)
        {
            delay -= Time.deltaTime;
            return;
        }
        if (!begun)
        {
            begun = true;
            startRotation = transform.localRotation;
            from = Position;
            to = new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), from.z);
        }
        elapsed += Time.deltaTime;
        float done = duration <= 0f ? 1f : Math.Min(1f, elapsed / duration);
        if (rotating)
        {
            transform.localRotation = startRotation * Quaternion.Euler(0f, 0f, Number(args, "z", 0f) * done);
        }
        else
        {
            Position = done < 1f ? from + (to - from) * done : to;
        }
        if (done < 1f)
        {
            return;
        }
        // A loop starts again from where the first pass began; a rotation turns on from here.
        if (args.ContainsKey("loopType"))
        {
            elapsed = 0f;
            startRotation = transform.localRotation;
            return;
        }
        Destroy(this);
        if (args.ContainsKey("oncomplete"))
        {
            GameObject target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
            target.SendMessage((string)args["oncomplete"]);
        }
    }
}
