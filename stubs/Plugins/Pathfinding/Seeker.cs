// Stand-in for the A* Pathfinding Project's Seeker: hands its owner a straight path from start to end (no graph here).
using System;
using Pathfinding;
using UnityEngine;

public class Seeker : MonoBehaviour
{
    public void StartPath(Vector3 start, Vector3 end, Action<Path> callback)
    {
        Path p = new Path();
        p.vectorPath.Add(start);
        p.vectorPath.Add(end);
        if (callback != null)
        {
            callback(p);
        }
    }
}
