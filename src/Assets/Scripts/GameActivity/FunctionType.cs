// what GoToDataManager's gotos open on the world map: a MapSystem.s_nNextFunction case (MapSystem.DoNextBuildFunction;
// the same numbers as map_world's building types, MapPlayBuiding's cases, TaskItemUI and FunctionOpenDefine)
public enum FunctionType
{
    Function_PvP = 9,           // battle canyon: the war gulch panel (PvpBattleUIData INIT, 1400)
    Function_PK = 5,            // arena: the arena panel (550)
    Function_GuildTemple = 13,  // MapPlayBuiding's 门派演武, the world tree (1600)
    Function_Night = 7,         // dark intrusion: the nether's invasion waves (TBC, MapPlayBuiding's 冥府)
    Function_HeroCheck = 11,    // hero trial (1551), FunctionOpenDefine.E_Function_TtrialHero
    Function_Time_Crack = 100,  // no map case opens a time crack: MapSystem's case 100 opens nothing
    Funciton_Voyage = 15,       // endless voyage: the endless trial (1516), MapPlayBuiding's 无限试炼
    COLLECTION = 9      // a building's collect function (build_config functions, BuildingMethod 9)
}
