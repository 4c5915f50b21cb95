using UnityEngine;

/// <summary> a loaded asset bundle with its users' count; released a while after the count reaches zero </summary>
public class AssetBundleItem
{
    public AssetBundle MyAssetBundle;
    public int RefCount;
    public bool DontRelease;
    public long ZeroTicks;
}
