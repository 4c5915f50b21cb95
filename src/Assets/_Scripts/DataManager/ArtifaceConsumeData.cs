/// <summary>
/// One consume row for an artifact: type, attribute, goods and count.
/// </summary>
public class ArtifaceConsumeData
{
    public short mID;

    public short mType;

    public short mAttrType;

    public short mAttrValue;

    public short mGoodsID;

    public short mGoodsCount;
}
