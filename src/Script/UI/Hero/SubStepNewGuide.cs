/// <summary>
/// 新手引导步骤: the step that eats an experience item, next after the guide opened the hero (guide 6 step 14, guide 15 step 8)
/// </summary>
public enum SubStepNewGuide6
{
    Eat_Hero_EXP_Item = 15,
}

public enum SubStepNewGuide15
{
    RuleGuide_EatNonameUp = 9,
}
