/// <summary>
/// 资源抢夺返回主城时的加载类型 (LOADING_TYPE 的数)
/// </summary>
public enum LOADINGTYPE
{
    LOADING_TO_MAIN_CITY = (int)LOADING_TYPE.BACK_TO_HOME,
}
