using UnityEngine;

/// <summary> the camera effect shown while a boss appears; nothing is drawn here </summary>
public class MBoss : MonoBehaviour
{
}
