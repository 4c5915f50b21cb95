/*
 * Caches inactive effect instances in static per-name SpawnPools, keyed by each GameObject's name,
 * and keeps them all under one lazily created root object.
 */
using UnityEngine;
using System.Collections;

public class EffectPool
{
	public EffectPool ()
	{
	}
	public static int s_EffectCount = 0;
    public static Hashtable s_Pools = new Hashtable();

    /// <summary>
    /// A missing or null entry is replaced with an empty pool and null is returned, so the first
    /// request for any name yields null.
    /// </summary>
    public static GameObject Get(string EffectName)
    {
        if (s_Pools[EffectName] == null)  //检测缓冲池中是否有对应类型effect对象
        {
            s_Pools[EffectName] = new SpawnPool();   //没有则创建
        }
        else
        {
            return ((SpawnPool)s_Pools[EffectName]).Get();   //有则直接返回 
        }

        return null;
    }

    //如果effect查不到name,则会failed,需要确保编辑器上设置正确
    public static void Put(GameObject effect)
    {
        if ((UnityEngine.Object)EffectManager.s_RealEffectRoot == (UnityEngine.Object)null)
        {
            EffectManager.s_RealEffectRoot = new GameObject("RealEffectRoot");
        }
        // Reparenting under the shared root keeps pooled objects out of scene hierarchies that may
        // be destroyed.
        effect.transform.parent = EffectManager.s_RealEffectRoot.transform;
        string effectName = effect.name;
        
        // The key is the object's current name, so callers rename instances to the requested
        // effect name before calling Put.
        if (s_Pools[effectName] == null)  //检测缓冲池中是否有对应类型effect对象
        {
            s_Pools[effectName] = new SpawnPool();   //没有则创建
        }
        ((SpawnPool)s_Pools[effectName]).Add(effect);  //存储
    }

    //返回特效索引的个数
    public static int GetEffectCount(string eName)
    {
        if (s_Pools[eName] == null)
        {
            return 0;
        }
        // Counts only free instances, not those handed out.
        return ((SpawnPool)s_Pools[eName]).GetFreeCount();     
    }

    /// <summary>
    /// Pools stay in the table after this, and s_EffectCount is reduced by whatever each
    /// SpawnPool.Clear returns.
    /// </summary>
    public static void Clear()
    {
        foreach(DictionaryEntry kvp in s_Pools)
        {
            SpawnPool sp = (SpawnPool)kvp.Value;
            s_EffectCount -= sp.Clear();
        }
    }

    public static int GetAllFreeCount()
    {
        int free = 0;
        foreach(DictionaryEntry kvp in s_Pools)
        {
            SpawnPool sp = (SpawnPool)kvp.Value;
            free += sp.GetFreeCount();
        }

        return free;
    }

    public static int GetAllUseCount()
    {
        int use = 0;
        foreach (DictionaryEntry kvp in s_Pools)
        {
            SpawnPool sp = (SpawnPool)kvp.Value;
            use += sp.GetUsedCount();
        }
        return use;
    }
}
