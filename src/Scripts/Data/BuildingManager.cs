/*
 * Build_Camera_BuildType starts at 1 and Build_Camera_Move_Type at 0, so members with the same
 * name differ by one.
 */
using UnityEngine;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using ProtoBuf;
public enum Build_Camera_BuildType
{
    DEPOT = 1,
    ALTAR,
    SHOP,
    ENCHANT,
    TBC
}
public enum Build_Camera_Move_Type
{
    DEPOT,
    ALTAR,
    SHOP,
}
