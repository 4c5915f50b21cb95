// buff kinds as the buff table carries them (one byte each)

// ABBuff keeps these as bit numbers of its flags
public enum BuffState
{
    NONE = 0,
    STUM,
    SLEEP,
    FIX,
    NET,
    FLY,
    HIDEN,
    ATTACK_HIDEN,
    DEFENCE,
    ChenMO,
    PHYRIT,
    MAGICRIT,
    BLOCK,
    ZHANJU,
    BEIZHANJU,
    WuDu,
    JiaSuoing,
    BeiJiaSuo,
    ShiFangYunWu,
    YunWu,
    TunSHi,
    BeiTunSHI,
    BeRideByBird,
    FengHuangDan,
    ReBORN,
    EX_ROUND,
    EX_ROUND2,
    CanNotAttack,
    MaoTou,
}

public enum BuffType
{
    Buff = 0,
    DeBuff,
    Other,
}

public enum BuffSpecialType
{
    None = 0,
    SOULLINK,
    ABSORB,
    ZHANJU,
    BEIZHANJU,
    BeiJiaSuo,
    TuShiIng,
    BeiTunShi,
    YunWu,
    SHEEP,
    FeiHuangDan,
    Reborn,
    Riding,
    BeRiding,
    XUWU,
    Wind,
    DUNPAI,
    Block,
    XIANJING,
    RING,
}

public enum BuffPos
{
    HEAD = 0,
    TWOHEAD,
    RIGHTHEAD,
    XIONG,
    YAO,
    FEET,
    LEFTHAND,
    WEAPON,
}

public enum BuffReplaceType
{
    Replace = 0,
    AddTime,
    ResetTime,
}

public enum BuffColor
{
}
