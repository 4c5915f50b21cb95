public enum FunctionType
{
    Function_PvP,
    Function_PK,
    Function_GuildTemple,
    Function_Night,
    Function_HeroCheck,
    Function_Time_Crack,
    Funciton_Voyage,
    COLLECTION = 9      // a building's collect function (build_config functions, BuildingMethod 9)
}
