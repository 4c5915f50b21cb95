/*
 * Two static caches hand out one instance per key, keyed by a struct implementing IConvertible,
 * such as an enum. VocationContainer creates an instance on first Get, so its Get never returns
 * null. UIManagerContainer creates only through Add, and its Get returns null for unknown keys.
 * Calling Add with a key that is already stored returns the existing manager unchanged and ignores
 * the new bundle names and json. UIManagerContainer.Remove calls RemoveAllDependPairs on the
 * stored manager before dropping it.
 */
using System;
using System.Collections.Generic;

public static class VocationContainer<TK, TT>
    where TK : struct, IConvertible
    where TT : class, new()
{
    /// <summary>
    /// The field is static per closed generic type, so each TK/TT pairing has its own dictionary,
    /// shared by all callers.
    /// </summary>
    private static readonly Dictionary<TK, TT> classDict = new Dictionary<TK, TT>();


    public static TT Get(TK t)
    {
        if (!classDict.ContainsKey(t))
        {
            Add(t);
        }
        return classDict[t];
    }

    public static void Add(TK vocation)
    {
        if (!classDict.ContainsKey(vocation))
        {
            TT flag = new TT();
            classDict.Add(vocation, flag);
        }
    }

    public static void Remove(TK t)
    {
        // Removing a key that is not present does nothing, because Dictionary.Remove just returns
        // false.
        classDict.Remove(t);
    }

}

public static class UIManagerContainer<TK, TT>
    where TK : struct, IConvertible
    where TT : UIManager, new()
{

    private static readonly Dictionary<TK, TT> classDict = new Dictionary<TK, TT>();

    public static TT Get(TK t)
    {
        if (!classDict.ContainsKey(t))
            return null;

        return classDict[t];
    }

    public static TT Add(TK uiManagerType,string dependAssetBundleName = null)
    {
        if (!classDict.ContainsKey(uiManagerType))
        {
            TT flag = new TT();
            // This overload always gives a new manager the shared UIManager bundle name from
            // ConstDefineBase and a null uiJson.
            flag.selfAssetBundleName = ConstDefineBase.uiPrefabAssetBundleName_UIManager;
            flag.uiJson = null;
            flag.uiManagerDependAssetBundleName = dependAssetBundleName;
            classDict.Add(uiManagerType, flag);
        }
        return classDict[uiManagerType];
    }

    public static TT Add(TK uiManagerType, string selfAssetBundleName, string uiJson, string dependAssetBundleName)
    {
        if (classDict.ContainsKey(uiManagerType))
            return classDict[uiManagerType];

        TT flag = new TT();
        flag.selfAssetBundleName = selfAssetBundleName;
        flag.uiJson = uiJson;
        flag.uiManagerDependAssetBundleName = dependAssetBundleName;
        classDict.Add(uiManagerType, flag);
        return classDict[uiManagerType];
    }


    public static void Remove(TK uiManagerType)
    {
        TT uiManager = Get(uiManagerType);
        if (null != uiManager)           
            uiManager.RemoveAllDependPairs();
        classDict.Remove(uiManagerType);
    }
}
