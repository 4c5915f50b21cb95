/*
 * Lazily created singleton flag holder for the building-move screen. Its SetFlag passes a flag to
 * Flagable only while BuildingMoveUI is absent or its object is active, so flags sent to an
 * existing hidden move screen are dropped.
 */
using UnityEngine;
using System;

public class BuildingMoveData : Flagable
{
    public static BuildingMoveData Instance()
    {
        if (_instance == null) {
            _instance = Activator.CreateInstance<BuildingMoveData>();

            if (_instance == null) {
                Debug.LogError("Failed to create the instance of " + typeof(BuildingMoveData) + " as singleton!");
            }             
        }
        return _instance;
    }
    public void SetFlag(int nValue, int index = 0)
    {
        if (null == BuildingMoveUI.sBuildingMoveUI)
        {
            base.SetFlag(nValue,index);
            return;
        }
        if (BuildingMoveUI.sBuildingMoveUI.gameObject.activeSelf)
        {
            base.SetFlag(nValue,index);
            return;
        }
    }
    private static BuildingMoveData _instance;
}
