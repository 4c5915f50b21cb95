using strTypeDefine;
using XEngineActor;
using XEngineCommon;
using UnityEngine;
using XNetwork;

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
