/*
 * Holds static state for the other-city event screen. ShowOtherCityUI sets flags, asks ResManager
 * to load the screen's prefab when no root exists yet or reactivates the existing root, and stores
 * the event ID. NotifyOtherCityUILoad takes a loaded object, parents it under the level UI, keeps
 * it as s_OtherCityRoot and attaches MapOtherCityUI. Instance creates the singleton on its first
 * call and returns the same object afterwards. SetArenaPlayerFromRoleBaseInfoItem copies a network
 * role record into a ResRoleBaseInfoItem.
 */
using System;
using UnityEngine;

public partial class MapOtherCityUIData : Flagable
{
    public static MapOtherCityUIData _instance = null;

    public static MapOtherCityUIData Instance()
    {
        if (_instance == null)
        {
            _instance = (MapOtherCityUIData)Activator.CreateInstance(typeof(MapOtherCityUIData));
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(MapOtherCityUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// 显示对应的地图事件界面
    /// </summary>
    public static void ShowOtherCityUI(int eventID)
    {
        LevelUIData.Instance().SetFlag(4, 1);

        // The load request is only made while no root exists, and later calls reuse the kept root.
        if (s_OtherCityRoot == null)
        {
            ResManager.Instance().LoadResLootUI(TextManager.GetUIDataPath("UI/UIData/UI_MapOtherCityUI"));
        }
        else
        {
            s_OtherCityRoot.SetActive(true);
        }

        s_EventID = eventID;

        MapOtherCityUIData.Instance().SetFlag(16, 0);
    }

    public static GameObject s_OtherCityRoot = null;

    public static LevelUI s_LevelUI = null;

    public static int s_EventID = 0;
    
    /// <summary>
    /// 创建UI
    /// </summary>
    public static void NotifyOtherCityUILoad(GameObject pObj)
    {
        GameObject ui = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL, false);	//拿到UI对象
        // The UI_LEVEL object must already exist, because its transform is used without a null
        // check.
        pObj.transform.parent = ui.transform;
        UtilTools.InitGameObject(pObj);

        s_OtherCityRoot = pObj;

        s_OtherCityRoot.AddComponent<MapOtherCityUI>();
    }

    /// <summary>
    /// Returns null for null input. The icon frame is turned into a string, and the other fields
    /// are copied as they are.
    /// </summary>
    public static ResRoleBaseInfoItem SetArenaPlayerFromRoleBaseInfoItem(common.RoleBaseInfoItem pItem)
    {
        if (pItem == null)
        {
            return null;
        }

        ResRoleBaseInfoItem pRoleBaseInfoItem = new ResRoleBaseInfoItem();
        pRoleBaseInfoItem.Id = pItem.roleId;
        pRoleBaseInfoItem.Icon = pItem.icon;
        pRoleBaseInfoItem.Level = pItem.roleLevel;
        pRoleBaseInfoItem.Name = pItem.roleName;
        pRoleBaseInfoItem.IconFrame = pItem.iconFrame.ToString();
        pRoleBaseInfoItem.Robot = pItem.robot;
        pRoleBaseInfoItem.GuildName = pItem.guildName;

        return pRoleBaseInfoItem;
    }
}
