// Stand-in for the iTween plugin: ValueTo/MoveTo/ScaleTo tweens run over frames by a component on the target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeOutQuad,
        easeOutCubic,
        linear,
        easeInOutQuart,
        easeInOutExpo
    }

    public static class Defaults
    {
        /// <summary>
        /// iTween's own default is easeOutExpo; here a tween with no easetype eases out cubically.
        /// </summary>
        public static EaseType easeType = EaseType.easeOutCubic;
    }

    private enum Kind { Value, Move, Scale }

    private Kind kind;
    private Hashtable args;
    private float time;
    private float delay;
    private float elapsed;
    private EaseType easeType;
    private bool started;
    private bool isLocal;
    private Vector3 fromVector;
    private Vector3 toVector;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hashTable = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hashTable[args[i]] = args[i + 1];
        }
        return hashTable;
    }

    // from/to 是数字（int、double、float 都行），onupdate 收到装箱的 float
    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Value);
    }

    // position，islocal 为真时移动 localPosition
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Move);
    }

    // scale 是目标 localScale
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Scale);
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.enabled = false;
            Destroy(tween);
        }
    }

    private static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        // Only an EaseType value is accepted: a string ease name, which iTween also parses, fails
        // this cast.
        tween.easeType = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : Defaults.easeType;
        tween.isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
    }

    private void Update()
    {
        // Instantiate 复制出来的补间没有参数，丢掉
        if (args == null)
        {
            Destroy(this);
            return;
        }
        elapsed += Time.deltaTime;
        if (elapsed < delay)
        {
            return;
        }
        if (!started)
        {
            started = true;
            Begin();
        }
        float t = time <= 0f ? 1f : Mathf.Clamp01((elapsed - delay) / time);
        Apply(Ease(t));
        if (t >= 1f)
        {
            enabled = false;
            Destroy(this);
            Call(args["oncomplete"], null);
        }
    }

    // 起点在延时结束那一刻取
    private void Begin()
    {
        if (kind == Kind.Value)
        {
            // Only numbers pass Convert.ToSingle; iTween's ValueTo also tweens Vector3, Color and
            // Rect values, which are not accepted here.
            fromVector = new Vector3(Convert.ToSingle(args["from"]), 0, 0);
            toVector = new Vector3(Convert.ToSingle(args["to"]), 0, 0);
        }
        else if (kind == Kind.Move)
        {
            fromVector = isLocal ? transform.localPosition : transform.position;
            toVector = (Vector3)args["position"];
        }
        else
        {
            fromVector = transform.localScale;
            toVector = (Vector3)args["scale"];
        }
    }

    private void Apply(float e)
    {
        Vector3 v = fromVector + (toVector - fromVector) * e;
        if (kind == Kind.Value)
        {
            Call(args["onupdate"], v.x);
        }
        else if (kind == Kind.Move && isLocal)
        {
            transform.localPosition = v;
        }
        else if (kind == Kind.Move)
        {
            transform.position = v;
        }
        else
        {
            transform.localScale = v;
        }
    }

    // 回调：方法名（SendMessage 给目标，私有方法也行），或 TKCallback.CreateAction 造的 Action<object>（oncomplete 收到 null）
    private void Call(object callback, object value)
    {
        if (callback is string)
        {
            // A method name always gets null here, so a ValueTo onupdate given by name never
            // receives the tweened value, unlike iTween.
            gameObject.SendMessage((string)callback, null, SendMessageOptions.DontRequireReceiver);
        }
        else if (callback is Action<object>)
        {
            ((Action<object>)callback)(value);
        }
    }

    private float Ease(float t)
    {
        switch (easeType)
        {
            case EaseType.easeOutQuad:
                return -t * (t - 2f);
            case EaseType.easeOutCubic:
                t -= 1f;
                return t * t * t + 1f;
            case EaseType.easeInOutQuart:
                return t < 0.5f ? 8f * t * t * t * t : 1f - 8f * (t - 1f) * (t - 1f) * (t - 1f) * (t - 1f);
            case EaseType.easeInOutExpo:
                if (t <= 0f || t >= 1f)
                {
                    return t;
                }
                return t < 0.5f ? 0.5f * (float)Math.Pow(2, 20 * t - 10) : 1f - 0.5f * (float)Math.Pow(2, -20 * t + 10);
            default:
                return t;
        }
    }
}
