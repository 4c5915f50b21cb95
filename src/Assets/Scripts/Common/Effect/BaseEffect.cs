/*
 * Declares two enums, one naming kinds of HP change and one naming HUD display states, plus an
 * empty BaseEffect class.
 */
using UnityEngine;

public enum HPModifyType
{
    Normal,
    Heal,
    Split,
    SoulLink,
    Blood,
    HurtBack,
    HurtBack2,
    MP,
    EXMP,
    BuffAdd,
    BuffRemove,
    BuffRIt,
    StateClear,
    SHINE,
    ChangeBlood,
    HealPerRound,
    BuffHurt,
    BuffHealth,
    SkillCast,
    MaxHurt,
}

public enum HUDState
{
    Hidden,
    Show,
    ShowBar,
    ShowArrow,
}

public class BaseEffect
{
}
