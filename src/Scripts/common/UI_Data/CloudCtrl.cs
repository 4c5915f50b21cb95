/*
 * Cloud UI flags use the bits 1, 2 and 4, so every combination of them is distinct.
 */
using UnityEngine;
using ProtoBuf;

public static class CloudUIFlag
{
    public const int CloudUIOpen = 1;
    public const int CloudUIClose = 2;
    public const int ReadyCloudUIClose = 4;
}
