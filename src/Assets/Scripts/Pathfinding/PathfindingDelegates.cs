/// <summary>
/// Declares a heuristic choice enum and callback delegate types taking a graph node, graph, path,
/// scan script, progress, or nothing.
/// </summary>
public enum Heuristic
{
    Manhattan,
    DiagonalManhattan,
    Euclidean,
    None
}

public delegate void NodeDelegate(Pathfinding.GraphNode node);

public delegate void OnGraphDelegate(Pathfinding.NavGraph graph);

public delegate void OnPathDelegate(Pathfinding.Path p);

public delegate void OnScanDelegate(AstarPath script);

public delegate void OnScanStatus(Pathfinding.Progress progress);

public delegate void OnVoidDelegate();
