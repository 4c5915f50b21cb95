// how a skill effect file plays its waves (the effect table carries it as a byte)
public enum SkillType
{
    SINGLE = 0,
    ALL,
    MORE_LINE,
    MORE_SINGLE,
    SINGLE_MORE,
}
