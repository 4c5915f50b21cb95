using UnityEngine;

/// <summary> base of the map's fog-of-war objects: a MonoBehaviour that (like Flagable) could hold flags; none are used </summary>
public class MonoFlagable : MonoBehaviour
{
}
