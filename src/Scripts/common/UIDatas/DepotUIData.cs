/*
 * Holds depot UI flags as distinct powers of two from 1 to 256, so several can be OR-combined into
 * one int and tested by mask.
 */
using UnityEngine;
using ProtoBuf;

public static class DepotUIFlag
{
    public const int DepotUIClose = 1;
    public const int DepotUIFresh = 4;
    public const int DepotUIInfoDisplay = 8;
    public const int DepotUIInfoClose = 16;
    public const int DepotUISellInfoClose = 32;
    /// <summary>
    /// 返回mainUI
    /// </summary>
    public const int DepotUIContantBack = 64;
    /// <summary>
    /// 刻符详细界面开启
    /// </summary>
    public const int DepotUIGlyphInfoDisplay = 128;
    /// <summary>
    /// 刻符详细界面关闭
    /// </summary>
    public const int DepotUIDetailInfoClose = 256;
}
