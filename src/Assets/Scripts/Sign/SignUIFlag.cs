/// <summary>
/// Sign UI event codes, each a distinct power of two.
/// </summary>
public class SignUIFlag
{
    public const int VipReceive = 1;
    public const int NormalReceive = 4;
    public const int OpenItemInfo = 8;
    public const int SignUIInit = 16;
    public const int ShowReceive = 32;
}
