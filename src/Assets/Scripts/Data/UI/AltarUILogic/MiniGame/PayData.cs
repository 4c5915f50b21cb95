/*
 * Shared slot-machine settings: symbol count, symbol names indexed by digit, cells per column and
 * spin direction.
 */
using UnityEngine;

public class PayData
{
    public static int totalSymbols = 10;//图样数量
    public static string[] itemName = new string[] {"0","1","2","3","4","5","6","7","8","9"};//图样编号
    public static int totalCell = 10;//滚动的间隔图样列表
    public static bool down = true;//转动方向，true是向下，反之向上
}
