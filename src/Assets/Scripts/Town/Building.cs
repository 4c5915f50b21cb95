using UnityEngine;

/// <summary>
/// 城内的一座建筑物 (挂在建筑模型上)
/// </summary>
public class Building : MonoBehaviour
{
}
