using UnityEngine;

/// <summary> the gold miner game's screen: its timer </summary>
public class GameUI : MonoBehaviour
{
    public static bool ShowStartObj = false;
    public static float s_StartTime;
    public static float s_CurrentTime;
    public static float s_TotalTime;
}
