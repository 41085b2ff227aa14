// Stand-in for iTween: not its code. MoveTo with "time", "easeType" and "path" really moves the object
// through the path's points over that time (scaled) and ends on the last one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3[] points;
    float duration, elapsed;
    bool easeOutQuad;

    public static void MoveTo(GameObject target, Hashtable args)
    {
        var path = (Vector3[])args["path"];
        var tween = target.AddComponent<iTween>();
        tween.points = new Vector3[path.Length + 1];
        tween.points[0] = target.transform.position;
        path.CopyTo(tween.points, 1);
        tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.easeOutQuad = (args["easeType"] as string) == "easeOutQuad";
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration <= 0 || elapsed >= duration ? 1f : elapsed / duration;
        if (easeOutQuad) t = t * (2 - t);
        transform.position = PointAt(t);
        if (elapsed >= duration) Destroy(this);
    }

    // The point at fraction t of the path's length, through its points in order.
    Vector3 PointAt(float t)
    {
        float total = 0;
        for (int i = 1; i < points.Length; i++) total += Vector3.Distance(points[i - 1], points[i]);
        float left = t * total;
        for (int i = 1; i < points.Length; i++)
        {
            float len = Vector3.Distance(points[i - 1], points[i]);
            if (left <= len && len > 0) return points[i - 1] + (points[i] - points[i - 1]) * (left / len);
            left -= len;
        }
        return points[points.Length - 1];
    }
}
