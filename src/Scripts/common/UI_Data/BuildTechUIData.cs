/*
 * Build tech UI flags are written in hex: 0x4 to 0x40 are 4 to 64, each a distinct bit alongside
 * Refresh at 1.
 */
using UnityEngine;

public static class BuildTechUIDataFlag
{
    public const int Refresh = 1;
    public const int OpenInfoPanel = 0x4;
    public const int OpenRolePanel = 0x8;
    public const int CloseRolePanel = 0x10;
    public const int RefreshRolePanel = 0x20;
    public const int RefreshInfoPanel = 0x40;
}
