/// <summary>
/// 常量: the asset bundle that holds the UI managers' prefabs
/// </summary>
public static class ConstDefineBase
{
    public const string uiPrefabAssetBundleName_UIManager = "uimanager";
}
