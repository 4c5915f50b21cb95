// battle types of C0350/C0353 that MessageHandle tells apart (LevelUI sends 9 for the glyph raid, 10 for the infinite trial)
public enum BATTLE_TYPE
{
    RBT_Result_Glyph = 9,
    RBT_Infinite_Trial = 10
}
