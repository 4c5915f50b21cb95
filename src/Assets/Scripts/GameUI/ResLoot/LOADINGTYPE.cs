/// <summary>
/// 资源抢夺离开地图时的加载类型 (LOADING_TYPE 的数): ResLootUI's RETURN_MAIN leaves the map as LevelUI does for its
/// battles (ExitLevelScence, the map and main screens closed) into the attack's battle, ENTER_RES_LOOT (the point's
/// scene and guards); BACK_TO_HOME has no loading in LoadingUIData.StartLoading
/// </summary>
public enum LOADINGTYPE
{
    LOADING_TO_MAIN_CITY = (int)LOADING_TYPE.ENTER_RES_LOOT,
}
