// Stand-in for the iTween tween library: MoveTo along x, written from Controller's call alone.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType
    {
        none
    }

    Hashtable args;
    float fromX;
    float elapsed;

    /// <summary>
    /// Keys match without regard to case.
    /// </summary>
    public static Hashtable Hash(params object[] pairs)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < pairs.Length; i += 2)
        {
            table[pairs[i]] = pairs[i + 1];
        }
        return table;
    }

    /// <summary>
    /// Moves the target's x to args "x" over args "time" seconds, evenly, from the next frame on.
    /// </summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.fromX = target.transform.position.x;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float done = Math.Min(elapsed / Convert.ToSingle(args["time"]), 1f);
        gameObject.transform.position.x = fromX + (Convert.ToSingle(args["x"]) - fromX) * done;
        if (done < 1f)
        {
            return;
        }
        gameObject.components.Remove(this);
        if (args["onComplete"] != null)
        {
            GameObject target = (GameObject)(args["oncompletetarget"] ?? gameObject);
            target.SendMessage((string)args["onComplete"]);
        }
    }
}
