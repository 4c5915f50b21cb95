/*
 * Keeps help entries keyed by helpId in one lazily created shared instance: SetData fills the
 * table and GetData reads from it.
 */
using System.Collections.Generic;
using UnityEngine;


public class help_configManager
{
    static help_configManager Singleton = null;
    private Dictionary<int, help_config_help> helpDic = new Dictionary<int, help_config_help>();
    public help_configManager()
    {
    }
    public static help_configManager GetSingleton()
    {
        if(Singleton == null)
        {
            Singleton =new help_configManager ();
        }
        return Singleton;
    }
    public void SetData(help_config_help InItem)
    {
        // A repeated helpId is logged and dropped, so the first entry stored under an id is kept.
        if(this.helpDic.ContainsKey(InItem.helpId))
        {
            Debug.LogError(TextIndex.DATACONFIG_788_0+InItem.helpId+TextIndex.DATACONFIG_716_1);
            return;
        }
        this.helpDic.Add(InItem.helpId,InItem);
    }
    public help_config_help GetData(int id)
    {
        help_config_help data = null;
        // A missing id is logged and null is returned, so callers must check the result.
        if(!this.helpDic.TryGetValue(id, out data))
        {
            Debug.LogError(TextIndex.DATACONFIG_800_0+id+TextIndex.DATACONFIG_731_1);
        }
        return data;
    }
}
