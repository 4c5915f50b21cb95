/*
 * Collects the IDs passed to GUI.Window so each editor window gets its own; Top_FileWindow keeps
 * the default of 0.
 */
using UnityEngine;

public class StaticWindowID{
    public static int Top_FileWindow;
    public static int Top_StepWindow = 1;
    public static int Top_SelfEffectWindow = 2;
    public static int Top_EnemyEffectWindow = 3;
    public static int Left_FunctionWindow = 4;
    public static int Left_SkillWindow = 5;
    public static int Left_SingleEffectWindow = 6;
    public static int TimeChangeWindow = 7;

    public static int Top_FileWindow_ListWindow = 101;
    public static int Main_DarkWindow = 102;
    public static int Error_Window = 1001;
}
