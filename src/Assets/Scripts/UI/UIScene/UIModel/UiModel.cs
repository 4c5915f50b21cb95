

/// <summary>
/// Declares menu bit flags, a help parameter struct, a list of help steps, and part of MainUIData,
/// which holds main-UI layout offsets, sub-menu state, touch and menu item ids, and player stamina
/// values.
/// </summary>
public static class MenuFlag
{
    public const int UpdateMenuItem = 0x01;
    /// <summary>
    /// Each value is a distinct single bit, so they combine with | and test with &amp;; 0x02 and
    /// bits 0x08 to 0x100 are unused.
    /// </summary>
    public const int MENU_FLAG_BATTLE_FIELD = 0x04;
    public const int MENU_FLAG_HERO_HOME = 0x200;

}

public struct HelpParam
{
    public EHelpType helpType;
    public string title;
    public string content;
}

public enum HelpStep
{
    Hero_Quality, //英雄进阶
    Hero_EquipUp, //装备强化
    Hero_LevelUp, //英雄升级
    Hero_SkillUp, //技能升级
    Task, //日常任务
    GoodsUse, //道具使用
    Battle //挑战
}

partial class MainUIData
{
    public int topReourceYOffset = 0;
    public float topReourceXOffset = 0;

    public int bottonMenuPanelYOffset = 0;
    public float bottonMenuPanelXOffset = 0;

    public int packUpItemBottonOffsetX = 0;
    public int packUpItemTopOffsetY = 0;

    //服务器同步过来的功能名称
    public int CurFuncID = 0;

    //"恭喜你获得：{0}{1}"
    public string PublicAward = "";
    public string GuildName = "";

    public int subMenu_MenuUIEnum = 0;
    public bool subMenu_MenuUI_RefreshData = false;
    public int subMenu_TabUIEnum = 0;
    public string subMenu_RefreshDataText = "";

    public int curMaxTouchItemUID = 0;
    public int curMenuItemUID = 0;

    public bool isZhuCheng = false;

    /// <summary>
    /// playStamina, tempBindGold and playStaminaMax have no initializer, so, like other int fields,
    /// they start at 0.
    /// </summary>
    public int playStamina;

    public int tempBindGold;

    public int playStaminaMax;
}
