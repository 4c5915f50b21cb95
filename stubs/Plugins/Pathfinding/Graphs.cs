// Stand-ins for the A* Pathfinding Project's graph types and scan progress, which the game only names in its delegates.
namespace Pathfinding
{
    public class NavGraph
    {
    }

    public class GraphNode
    {
    }

    public struct Progress
    {
    }
}
