/// <summary>
/// 不要用事件系统啊，小心有重复事件产生的问题呢
/// </summary>
public class BattleMapFlag
{
    /// <summary>
    /// Each value is a distinct power of two, 1 through 8192, so the fourteen flags occupy separate
    /// bits and can be combined in one int.
    /// </summary>
    public const int RESTSKILLCD = 1;
    public const int SHOWPANEL = 2;
    public const int SHOWMYRES = 4;
    public const int SHOWOTHERRES = 8;
    public const int SHOWMYRESCOUNT = 16;
    public const int SHOWOTHERRESCOUNT = 32;
    public const int REFRESH_TIME = 64;
    public const int REFRESH_TIME2 = 128;
    public const int SHOW_RESULT = 256;
    public const int SHOW_RANKS = 512;
    public const int SHOW_MUBIAO = 1024;
    public const int ENTERBATTLE = 2048;
    public const int EXITBATTLE = 4096;
    public const int SHOWMSG = 8192;
}
