/// <summary>
/// One member, FOLLOW_ATTACKER, explicitly given the value 0.
/// </summary>
public enum BattleEffectCameraType
{
    FOLLOW_ATTACKER = 0,
}
