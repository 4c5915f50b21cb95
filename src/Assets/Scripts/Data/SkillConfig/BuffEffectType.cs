/// <summary>
/// Fifteen buff effect kinds valued 0 to 14 in order; BuffEffect.m_Type holds one.
/// </summary>
public enum BuffEffectType
{
    ModifyAtt,
    ModifySkill,
    ModifyColor,
    Scale,
    ModifyState,
    Absorb,
    ChangeMode,
    AddSkill,
    DelSkill,
    ReplaceSkill,
    ReplaceAllSkill,
    DunPai,
    HidenSkill,
    ShowSkill,
    SoulLink
}
