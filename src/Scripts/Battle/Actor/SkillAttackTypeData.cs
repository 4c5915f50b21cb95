// the effect step kind that counts as a plain (near) attack
public static class SkillAttackTypeData
{
    public const EffectSkillType NORMAL = EffectSkillType.Normal;
}
