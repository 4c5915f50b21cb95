/*
 * Egg UI flags use the separate bits 1, 4, 8 and 16.
 */
using UnityEngine;
using ProtoBuf;

public static class EggsManagerDataFlag
{
    public const int RefreshEggs = 1;
    public const int PlayZaDan = 4;
    public const int RefreshPanel = 8;
    public const int RefreshInit = 16;
}
