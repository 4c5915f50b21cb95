using UnityEngine;

/// <summary>
/// 雕像位置: the local position and angles a statue stand keeps
/// </summary>
public class PostionMessage
{
    public Vector3 locPos;
    public Vector3 locEulerAngles;
}
