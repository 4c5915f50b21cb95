// names of the level screen's flags: the bits of LevelUIFlag (CommonData.cs), which other screens set as numbers;
// the group (0: line-up and campaign, 1: world map) goes with each use
public partial class LevelUIData
{
    public enum LevelUI_Flag : uint
    {
        // group 0
        LevelUIData_EnterBattleArray = 0x00000002,
        LevelUIData_EnterLayoutBattle = 0x00000004,
        LevelUIData_TurnToFormation = 0x00000008,
        LevelUIData_EnterFormation = 0x00000010,                  // EnableLineUpPanel
        LevelUIData_ClearFormation = 0x00000020,                  // DisableLineUpPanel
        LevelUIData_EnterFromLineUp = 0x00000040,
        LevelUIData_DisappearSelectPanel = 0x00000080,
        LevelUIData_RefreshAllHeroHeadPanel = 0x00000100,         // FreshHeroHeadItem
        LevelUIData_ClearAllHeroInfo = 0x00000200,
        LevelUIData_ResetFormation_Pop = 0x00000400,              // FreshLeftPopulation
        LevelUIData_ResetFormation = 0x00000800,                  // FreshHeroPosition
        LevelUIData_FightEnterNextStep = 0x00004000,              // LineupPanelFightButton
        LevelUIData_ChangeTeam_Delay = 0x00008000,                // LevelSelectUI_Delay
        LevelUIData_ChangeTeam_NextDelay = 0x00010000,            // LevelSelectUI_ChangeNextTeamDelay
        LevelUIData_LineUpPanelMove = 0x00020000,                 // HeroHead_AllHeroPanelMove
        LevelUIData_LineUpPanelMove2 = 0x00040000,                // BottomInfoPanelMove
        LevelUIData_LineUpPanelMove3 = 0x00080000,                // levelSelectContentBgAlpha
        LevelUIData_LineUpPanelMove4 = 0x00100000,                // levelSelectContentBg
        LevelUIData_ChangeHeroFormationStatus = 0x00200000,       // FreshHeroPositionGeZi
        LevelUIData_EnterFormation_Anim = 0x00080000,             // levelSelectContentBgAlpha: the fade LineUpPanelMove3 runs
        LevelUIData_EnterFromCampaign = 0x20000000,               // InitALL
        LevelUIData_EnterResetFightTime = 0x40000000,             // FightAgain

        // group 1 (LevelUIData_Active is also set once in group 0)
        LevelUIData_Active = 0x00000001,                          // EnableMapSelectPanel
        LevelUIData_ClosePos = 0x00000002,
        LevelUIData_Enter_MapExit = 0x00000004,                   // DisableMapSelectPannel
        LevelUIData_EnterMap_OpenForZhanBao = 0x00000008,         // ShowZhanBao
        LevelUIData_ReapRes_Result = 0x00000010,                  // EnableReapResResult
        LevelUIData_EnterMap = 0x00000020,                        // EnableOpenFog
        LevelUIData_EnterMap_Exit = 0x00000040,                   // DisableOpenFog
        LevelUIData_EnterMap_Result = 0x00000080,                 // EnableOpenFogResult
        LevelUIData_EnterMap_Result_Exit = 0x00000100,            // DisableOpenFogResult
        LevelUIData_EnterMap_Open = 0x00000200,                   // EnableOpenFogEffect
        LevelUIData_EnterMap_OpenMapEffect = 0x00000400,          // DisableOpenFogEffect
        LevelUIData_MapSelectPanelOpen = 0x00000800,              // EnableMapSelectClose
        LevelUIData_MapSelectPanelOpen_OpenForZhanBao = 0x00001000, // DisableMapSelectClose
        LevelUIData_ReFreshTreeTrigger = 0x20000000,              // EnterRevengeFight: the revenge battle (other city) loads
        LevelUIData_MapTipContainerOpen = 0x00004000,
        LevelUIData_CloseMainUI = 0x00008000,                     // DisableMainUI
        LevelUIData_Enter31 = 0x00010000,
        LevelUIData_EnterMap_ViewNewGridFunc = 0x00020000,        // EnableOpenFogView
        LevelUIData_EnterMap_ViewNewGridFunc_Exit = 0x00040000,   // DisableOpenFogView
        LevelUIData_EnterCity = 0x00080000,                       // BackToZhuCheng
        LevelUIData_EnterMap_OpenFlower = 0x00100000,             // EnableFlowerEffect
        LevelUIData_EnterMap_OpenFlowerEffect = 0x00200000,       // DisableFlowerEffect
        LevelUIData_RestoreSelectHero = 0x00400000,               // FreshAllHeroSelectState
        LevelUIData_ApplyOpenBox = 0x00800000,                    // ReadyOpenBox
        LevelUIData_OpenBoxPad = 0x01000000,                      // EnableOpenBox
        LevelUIData_CloseOpenBox = 0x02000000,                    // DisableOpenBox
        LevelUIData_ViewRecord_UpdateGrid = 0x04000000,           // RefreshEventRecord
        LevelUIData_ClosePos2 = 0x08000000,
        LevelUIData_EnterOpenShopTip = 0x10000000,                // EnableOpenShop
        LevelUIData_EnterAchievement = 0x20000000,
        LevelUIData_EnterFormationSelectPadIndex_DiWeiFinish = LevelUIData_MapSelectPanelOpen, // line-up closed: the map menu again
        LevelUIData_OpenFakeRecordPanel = 0x40000000,             // MapFakeRecordOpen
        LevelUIData_MapTipContainerOpen_forzhanbao = 0x80000000,
        LevelUIData_EnterSociety = 0x80000000,
    }

    // what other screens and MessageHandle set, under the names they use (the group goes with each use)
    public const int BATTLE_START = (int)LevelUI_Flag.LevelUIData_FightEnterNextStep;   // group 0, BattleUI clears 16384 on exit
    public const int HIDEINFO = (int)LevelUI_Flag.LevelUIData_DisappearSelectPanel;      // group 0, back to the best-pvp screen
    public const int ANIM = (int)LevelUI_Flag.LevelUIData_EnterOpenShopTip;              // group 1, the random shop's time
    public const int MAP_ROB_REVENGE = global::LevelUIFlag.EnterRevengeFight;            // group 1

    // the resource loot screen's messages to the map (group 1)
    public void SetFlag(LevelMSG msg, bool bSet)
    {
        SetFlag((uint)msg, 1);
    }

    public enum ONLY_FLAG { BACK_LAST_WINDOW = (int)LevelUI_Flag.LevelUIData_Active }    // the map panel again when the shop closes
    public enum INTO_FLAG { INTO_FLAG_TITLE = 1 }                                        // group of BACK_LAST_WINDOW
    public enum LevelUIFlag : uint { LevelUIFlag_SetBasicInfo = (uint)LevelUI_Flag.LevelUIData_ResetFormation_Pop } // group 0
    public enum Flag { IF_ACTIVE_GUIDE = 0x00800000 }                                    // group 0, LevelUI checks no guide bit
}
