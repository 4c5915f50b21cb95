/*
 * Provides a lazily created shared instance, a list of backup file paths, and a level-select
 * setter that logs a message when passed a null asset.
 */
using UnityEngine;

public class BackUpDataManager
{

    private static BackUpDataManager _instance;
    /// <summary>
    /// Relative paths; the single entry names level-select backup data.
    /// </summary>
    public static readonly string[] BackUpFiles = new string[]
    {
         "/BackUp/LevelSelectData"
    };

    public static BackUpDataManager Instance()
    {
        if (BackUpDataManager._instance == null)
        {
            BackUpDataManager._instance = new BackUpDataManager();
            if (BackUpDataManager._instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(BackUpDataManager) + " as singleton!");
            }
        }
        return BackUpDataManager._instance;
    }

    public void SetLevelSelectData(TextAsset _asset)
    {
        if (_asset == null)
        {
            Debug.Log("BackUpDataManager is null !");
        }
    }

}
