public enum BATTLE_TYPE
{
    RBT_Result_Glyph,
    RBT_Infinite_Trial
}
