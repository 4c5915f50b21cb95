/// <summary>
/// 他人城中的一座建筑 (来自服务器的 BuildInfoItem)
/// </summary>
public class OtherBuild
{
    public int ID;
    public int posX;
    public int posZ;
    public int level;
}
