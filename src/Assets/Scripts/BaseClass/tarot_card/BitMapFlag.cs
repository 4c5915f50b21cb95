//给公会界面(SociatyUIData)设的标记
public class BitMapFlag
{
    public const int Tarot = SociatyUIData.mEnterHaveSociatyFlag;   //塔罗牌关闭, 刷新公会功能红点
}
