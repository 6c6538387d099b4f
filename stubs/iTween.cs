// Stand-in for the iTween animation library: each call applies its end state at once.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween
{
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    static Vector3 Axes(Hashtable args) =>
        new Vector3(Axis(args, "x"), Axis(args, "y"), Axis(args, "z"));

    static float Axis(Hashtable args, string name) => args.ContainsKey(name) ? Convert.ToSingle(args[name]) : 0f;

    // A punch shakes and comes back; a From tween ends where the object already is.
    public static void PunchRotation(GameObject target, Hashtable args) { }
    public static void RotateFrom(GameObject target, Hashtable args) { }
    public static void MoveFrom(GameObject target, Vector3 position, float time) { }
    public static void ScaleFrom(GameObject target, Vector3 scale, float time) { }

    public static void RotateAdd(GameObject target, Hashtable args) =>
        target.transform.rotation = target.transform.rotation * Quaternion.Euler(Axes(args));

    public static void MoveBy(GameObject target, Hashtable args) =>
        target.transform.position = target.transform.position + Axes(args);

    public static void RotateTo(GameObject target, Hashtable args) =>
        target.transform.eulerAngles = (Vector3)args["rotation"];

    public static void MoveTo(GameObject target, Vector3 position, float time) =>
        target.transform.position = position;

    // Hands the end value to the "onupdate" method of every behaviour on "onupdatetarget", as SendMessage does.
    public static void ValueTo(GameObject target, Hashtable args)
    {
        GameObject receiver = (GameObject)args["onupdatetarget"];
        foreach (MonoBehaviour behaviour in receiver.components.OfType<MonoBehaviour>().ToList())
            EngineLoop.Call(behaviour, (string)args["onupdate"], args["to"]);
    }
}
