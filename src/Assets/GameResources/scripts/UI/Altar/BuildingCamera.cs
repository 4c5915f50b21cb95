using UnityEngine;

/// <summary>
/// 建筑相机: the black background over the city and whether a building closed the main screen's top
/// </summary>
public class BuildingCamera : MonoBehaviour
{
    public static UISprite s_BlackBg;
    public static bool S_BuildIngCloseMainUI = false;
}
