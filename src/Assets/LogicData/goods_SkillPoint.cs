/// <summary> config row filled by DataManager </summary>
public class goods_SkillPoint : goods_base
{
    public int skillPoint;
}
