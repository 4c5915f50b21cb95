// messages of a fight battle, parsed by BattleFight
public enum BF_MSG
{
    START = 0,
    INIT,
    RESULT,
}
