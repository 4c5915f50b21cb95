/// <summary> flags of an ActorControler (group 0) </summary>
public static class AF
{
    public const int Fight = 1;
    public const int Disabled = 2;
    public const int Die = 4;
    public const int Death = 8;
    public const int RealDeath = 16;
    public const int DisAppear = 32;
    public const int DisAppear2 = 64;
    public const int InZhaoHuan = 128;
}
