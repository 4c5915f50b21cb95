// Stand-in for the A* Pathfinding Project's NavmeshCut: marks the area a building takes out of the walk mesh; it only keeps its shape here.
using UnityEngine;

namespace Pathfinding
{
    public class NavmeshCut : MonoBehaviour
    {
        public enum MeshType
        {
            Rectangle,
            Circle,
        }

        public MeshType type;
        public float circleRadius = 1f;
    }
}
