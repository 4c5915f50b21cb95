/*
 * Holds building UI flag constants as powers of two, so several can be OR-combined into one int
 * without overlapping.
 */
using UnityEngine;
using ProtoBuf;

public static class BuildingUIDataFlag
{
    public const int BuildingRefresh = 1;
}
public static class BuildingMoveUIFlag
{
    public const int BuildingMoveUIClose = 1;
    public const int BuildCanCreate = 4;
    public const int BuildCanNotCreate = 8;
}
