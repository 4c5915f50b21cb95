// Stand-in for the A* Pathfinding Project's Path: the points a walker follows from start to end.
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public class Path
    {
        public bool error;
        public List<Vector3> vectorPath = new List<Vector3>();
    }
}
