/*
 * Holds DiaoXiang UI flags as distinct powers of two, 1 and then 4 through 128, so they can be
 * combined by bitwise OR.
 */
using UnityEngine;
using ProtoBuf;

public static class DiaoXiangUIDataFlag
{
    public const int OpenDiaoXiangGuanPanel = 1;
    public const int OpenDiaoXiangItemPanel = 4;
    public const int OpenDiaoXiangInfoPanel = 8;

    public const int UpdateSinglePanel = 16;
    public const int UpdateSingleUseing = 32;
    public const int ShowCloseButton = 64;
    public const int UpdateSingleHero = 128;

}
