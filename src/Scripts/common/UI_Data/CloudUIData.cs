/*
 * Gives the scene-change cloud one lazily created shared flag set, whose single defined flag is
 * the bit with value 2.
 */
using UnityEngine;

/// <summary>
/// 切换场景时的云层 (CloudUI) 的标记
/// </summary>
public class CloudUIData : Flagable
{
    public enum CLOUDUI_Flag : uint
    {
        CLOUDUI_VIDEO_OVER = 2,
    }

    static CloudUIData _instance = null;

    public static CloudUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new CloudUIData();
        }
        return _instance;
    }
}
