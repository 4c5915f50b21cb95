/*
 * Defines seven guide step enums with members named for talk, touch and wait steps, each numbered
 * from 0 in declaration order. Same-named members in different enums are separate values:
 * Touch_Build is 3 in GuideAir but 2 in GuideBeattack.
 */
using System.Security.Cryptography;
using System.Xml.Serialization;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Ten members, so Talk_Over is 9.
/// </summary>
public enum GuideAir
{
    Talk_Info,
    Touch_Function,
    Waiting_Move,
    Touch_Build,
    Waiting_Open,
    Talk_InFo2,
    Waiting_Move2,
    Touch_Fog,
    Touch_OK,
    Talk_Over,
}
/// <summary>
/// Eight members, from Talk_Shop 0 to Talking_3 at 7.
/// </summary>
public enum GuideNew12
{
    Talk_Shop,
    Waiting_MoveToBuild,
    Talk_Shop2,
    Touch_Build,
    Waiting_FunctionOpen,
    Touch_Function,
    Waiting_BuildAnimOver,
    Talking_3,
}
/// <summary>
/// Four members, so Touch_NBPanel is 3.
/// </summary>
public enum GuideNew10
{
    Touch_BackZhanYi,
    Waiting_LoadZhanYi,
    Talking_1,
    Touch_NBPanel,
}
/// <summary>
/// Nine members, from Talking_1 0 to Touch_Button 8.
/// </summary>
public enum GuideNew11
{
    Talking_1,
    Touch_InTanSuo,
    Waiting_Move,
    Touch_Build,
    Waiting_Open,
    Talk_Name,
    Waiting_Input,
    Talk_JJC2,
    Touch_Button,
}
public enum GuideBeattack
{
    Talk_Beattack,
    Waiting_Move,
    Touch_Build,
    Waiting_PanelOpen,
    Touch_Start,
}
/// <summary>
/// A digit at the end of a name is not its value: Talk_JuDian2 is 7 and Touch_Select3 is 17.
/// </summary>
public enum GuideJuDian
{
    Talk_JuDian,
    Wait_Move,
    Touch_Build,
    Wait_PanelOpen,
    Touch_Fight,
    Wait_FightOver,
    Touch_Back,
    Talk_JuDian2,
    Touch_Build2,
    Wait_PanelOpen2,
    Touch_Change,
    Wait_Start,
    Talk_JuDian3,
    Touch_Select,
    Wait_Run,
    Touch_Select2,
    Wait_Run2,
    Touch_Select3,
    Wait_Run3,
    Touch_Save,
    Talk_JuDian4,
}
/// <summary>
/// Suffixes do not give the order here either: Touch_DiaoWen3 is 8, ahead of Touch_DiaoWen2 at 12.
/// </summary>
public enum GuideDiaoWen
{
    Touch_OK,
    Talk_1,
    Touch_Hero,
    Waiting_Open,
    Touch_DiaoWen,
    Talk_2,
    Touch_DiaoWen1,
    Talk_3,
    Touch_DiaoWen3,
    Touch_XiangQian,
    Waiting_XiangQian,
    Talk_4,
    Touch_DiaoWen2,
    Touch_QiangHua,
    Touch_QiangHua2,
    Waiting_OK,
    Talk_6,
}
