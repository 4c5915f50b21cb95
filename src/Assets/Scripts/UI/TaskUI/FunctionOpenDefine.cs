//进入地图后要打开的功能（MapSystem.s_nNextFunction）
public enum FunctionOpenDefine
{
    E_Function_WorldBoss = 1,   //地图BOSS（参数为BOSS类型）
    E_Function_TtrialHero = 11, //英雄试炼
    E_Function_TeamCopy = 14    //组队副本
}
