/*
 * Gives names to Unity layer indices, which must lie in 0 to 31. Each constant has to match the
 * layer configured at that index in the project settings, or anything filtered by these values
 * will hit the wrong layer; 0 and 5 match Unity's built-in Default and UI layers.
 */
using UnityEngine;

public class GAMELAYERS
{
    public const int DEFAULT = 0;
    public const int UI = 5;
    public const int BATTLE = 9;
    public const int LINEUPPANEL = 11;
    public const int FOLLOWCAMERA = 12;
    public const int UI2 = 13;
    public const int SURFACE = 14;
    public const int BUILDING = 15;
    public const int HEROPANEL = 17;
    public const int Effect = 19;
    public const int UI3 = 20;
    public const int UI4 = 21;
    public const int DynamicWaterPlaneCollider = 22;
    public const int Altar = 23;
    public const int MoveBuilding = 24;
    public const int HEROCOLLECT = 25;
    public const int ERROR = 26;
    public const int UI_Tmp = 27;					//通用额外ui层，比如是水晶大于100显示的特效层,和大名不动的风云人物框框
    public const int GROUND = 28;                   //背景地板层
    public const int HERO_SHOW = 29;                //展示英雄的模型，但不显示英雄的ui血量等 
}
