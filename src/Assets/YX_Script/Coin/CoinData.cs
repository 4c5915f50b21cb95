/*
 * CoinUI raises these one-shot flags, and CoinSpawn's next Update acts on each one and clears it.
 */
using UnityEngine;

public class CoinData  {
    static private CoinData _intance;
    public bool IsSavePos = false;
    public bool IsInitPos = false;
    static public CoinData Instance()
    {
        if(_intance==null)
        {
            _intance = new CoinData();
   
        }
        return _intance;
    }
}
