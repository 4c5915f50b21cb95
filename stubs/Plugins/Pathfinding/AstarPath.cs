// Stand-in for the A* Pathfinding Project's AstarPath scene component (the graphs' holder); the game only names it.
using UnityEngine;

public class AstarPath : MonoBehaviour
{
}
