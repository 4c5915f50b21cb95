/*
 * Static strings for the channel, MAC and IDFA; the channel starts as "PC" and the other two
 * empty.
 */
using System.Security.Cryptography;
using UnityEngine;
/// <summary>
/// 用户渠道ID，MAC地址，及IDFA
/// </summary>
public class GameChannelInfo
{

    public static string s_Channel = "PC";

    public static string s_MAC = string.Empty;

    public static string s_Idfa = string.Empty;

}
