// Stand-in for iTween and iTweenPath: MoveTo, RotateTo, RotateBy and ScaleTo with the keys that the
// game's scripts pass. A component on the target takes the named axes to their values (the others
// keep theirs) over time, or distance / speed; loop starts again, pingPong goes back and forth.
// Every ease is linear.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        spring
    }

    public enum LoopType
    {
        none,
        loop,
        pingPong
    }

    string property;
    Vector3 from, to;
    Vector3[] path;
    float time, elapsed;
    LoopType loopType;
    bool stopped;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "position", args, false);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, "eulerAngles", args, false);
    }

    /// <summary>
    /// Adds the given degrees to the current angles.
    /// </summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        Launch(target, "eulerAngles", args, true);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "localScale", args, false);
    }

    /// <summary>
    /// A new tween of a property stops the one that ran it before.
    /// </summary>
    static void Launch(GameObject target, string property, Hashtable args, bool by)
    {
        foreach (Component c in target.components)
        {
            if (c is iTween old && old.property == property)
            {
                old.stopped = true;
                Destroy(old);
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.property = property;
        tween.from = tween.Value;
        tween.to = args["position"] is Vector3 position ? position : tween.from;
        if (args["path"] is Vector3[] nodes)
        {
            tween.path = new Vector3[nodes.Length + 1];
            tween.path[0] = tween.from;
            nodes.CopyTo(tween.path, 1);
        }
        string[] keys = { "x", "y", "z" };
        for (int axis = 0; axis < 3; axis++)
        {
            if (args[keys[axis]] is float amount)
            {
                tween.to[axis] = by ? tween.from[axis] + amount : amount;
            }
        }
        float distance = tween.path != null ? tween.PathLength() : (tween.to - tween.from).magnitude;
        tween.time = args["time"] is float time ? time : args["speed"] is float speed ? distance / speed : 1;
        tween.loopType = args["looptype"] is LoopType loop ? loop : LoopType.none;
    }

    Vector3 Value
    {
        get { return property == "position" ? transform.position : property == "eulerAngles" ? transform.eulerAngles : transform.localScale; }
        set
        {
            if (property == "position") transform.position = value;
            else if (property == "eulerAngles") transform.eulerAngles = value;
            else transform.localScale = value;
        }
    }

    float PathLength()
    {
        float total = 0;
        for (int i = 1; i < path.Length; i++)
        {
            total += (path[i] - path[i - 1]).magnitude;
        }
        return total;
    }

    /// <summary>
    /// The point at fraction t of the way along the path's nodes, each stretch by its length.
    /// </summary>
    Vector3 Along(float t)
    {
        float left = Mathf.Lerp(0, PathLength(), t);
        for (int i = 1; i < path.Length; i++)
        {
            float stretch = (path[i] - path[i - 1]).magnitude;
            if (left <= stretch && stretch > 0)
            {
                return Vector3.Lerp(path[i - 1], path[i], left / stretch);
            }
            left -= stretch;
        }
        return path[path.Length - 1];
    }

    void Update()
    {
        if (stopped)
        {
            return;
        }
        elapsed += Time.deltaTime;
        float t = time > 0 ? elapsed / time : 1;
        Value = path != null ? Along(t) : Vector3.Lerp(from, to, t);
        if (t < 1)
        {
            return;
        }
        elapsed = 0;
        if (loopType == LoopType.none)
        {
            stopped = true;
            Destroy(this);
        }
        else if (loopType == LoopType.pingPong)
        {
            Vector3 back = from;
            from = to;
            to = back;
            if (path != null)
            {
                System.Array.Reverse(path);
            }
        }
    }
}

/// <summary>
/// A named path of nodes for iTween's path key.
/// </summary>
public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName)
    {
        iTweenPath found = null;
        foreach (GameObject go in Engine.Objects)
        {
            iTweenPath candidate = go.GetComponent<iTweenPath>();
            if (found == null && candidate != null && candidate.pathName == requestedName)
            {
                found = candidate;
            }
        }
        if (found == null)
        {
            Debug.Log("No path with that name (" + requestedName + ") exists! Are you sure you wrote it correctly?");
            return null;
        }
        return found.nodes.ToArray();
    }
}
