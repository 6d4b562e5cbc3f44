// Stand-in for the iTween plug-in, which is not on these machines: each tween sets its end value
// (position, alpha, scale) from the hash at once; no animation is played, so time, delay and
// easetype are not used.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    static float Get(Hashtable args, string key, float old) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : old;

    static Vector3 To(Vector3 old, Hashtable args) => new Vector3(Get(args, "x", old.x), Get(args, "y", old.y), Get(args, "z", old.z));

    public static void MoveTo(GameObject target, Hashtable args) => target.transform.position = To(target.transform.position, args);

    public static void ScaleTo(GameObject target, Hashtable args) => target.transform.localScale = To(target.transform.localScale, args);

    public static void FadeTo(GameObject target, Hashtable args) => target.renderer.material.color.a = Get(args, "alpha", 1);
}
