/// <summary> config row filled by DataManager </summary>
public class goods_base
{
    public int id;
    public string name;
    public goods_type goodsType;
    public int imageId;
    public string desc;
    public int recycleAttriType;
    public int recycleAttriValue;
    public int qualityType;
    public int lvLimit;
    /// <summary>
    /// Unlike the subclasses' arrays, this one has no initializer and is null until filled.
    /// </summary>
    public int[] gainChapterIDs;
    public string gainDesc;
    public int endDateRel;
    public string gainDescLess;
    public int countNumber;
    public bool redPoint;

    /// <summary>
    /// Returns desc as it is; GetDetail returns gainDesc, not gainDescLess.
    /// </summary>
    public string GetInfo()
    {
        return desc;
    }

    public string GetDetail()
    {
        return gainDesc;
    }
}
