/*
 * Moves a citizen's target transform onto a building picked at random from
 * TouchManager.sBuildList; with no target or no buildings it does nothing.
 */
using UnityEngine;

/// <summary>
/// 主城里走动的居民: 目标点放在随机一座建筑旁
/// </summary>
public class BuildingCitizen : MonoBehaviour
{
    public Transform target;

    public void RefreshTarget()
    {
        if (target == null || TouchManager.sBuildList.Count == 0)
        {
            return;
        }
        Building build = TouchManager.sBuildList[Random.Range(0, TouchManager.sBuildList.Count)];
        target.position = build.transform.position;
    }
}
