/*
 * Lazily created shared store for the world-fall activity item and its local start and end time
 * strings, written and read by WorldFallActivity.
 */
using UnityEngine;
using operate_active;

public class WorldFallDatasManager
{
	private static WorldFallDatasManager _instance;
    public static WorldFallDatasManager Instance()
    {
        if (_instance == null)
        {
            _instance = new WorldFallDatasManager();
        }
        return _instance;
    }

    public ActiveShowItem TextDatas;
    public string StartTime;
    public string EndTime;
}
