/*
 * Campaign UI flags CloseUI 1 and GuideNext 4 occupy separate bits.
 */
using UnityEngine;
using ProtoBuf;

public static class CampaignUIFlag
{
    public const int CloseUI = 1;
    public const int GuideNext = 4;
}
