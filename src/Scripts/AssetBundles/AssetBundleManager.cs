/*
 * Keeps a cache of loaded asset bundles keyed by name, with a reference count for each, and
 * unloads a bundle once its count falls to zero, either at once or after ten idle seconds. Callers
 * take a reference through AddAssetBundle or LockAssetBundle and give it back through
 * ReleaseAssetBundle. ProcessIdleAssetBundles adds up Time.deltaTime, so the timed sweep only
 * moves forward while it is called once per frame. The class also builds platform-specific local
 * paths, chooses between local and server URLs for cached WWW downloads, and writes
 * gzip-compressed bytes to disk after inflating them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;

public class AssetBundleManager
{
    /// <summary>
    /// Each entry holds the bundle, its reference count, the DontRelease flag and the tick stamp of
    /// when its count reached zero.
    /// </summary>
    private Dictionary<string,AssetBundleItem> AssetBundleDict = new Dictionary<string,AssetBundleItem>();
    /// <summary>
    /// LoadWWWFromCachOrDownLoad compares this with VersionNumber; when the two are equal, bundles
    /// are read from the local path instead of a server.
    /// </summary>
    public int LocalVersionNumber = -1;
    /// <summary>
    /// Seconds added up since the last idle sweep.
    /// </summary>
    private float TotalElapsedTime;
	
	static AssetBundleManager _instance = null;
	
	public static AssetBundleManager Instance()
	{
		if (_instance == null)
		{
			_instance = new AssetBundleManager();
			if (_instance == null)
				Debug.LogError("Failed to create the instance of " + typeof(AssetBundleManager) + " as singleton!");
		}
		return _instance;		
	}

    /// <summary>
    /// Only a bundle that is already registered is counted and returned; an unknown name gives null
    /// and registers nothing. Each successful lock needs a matching ReleaseAssetBundle.
    /// </summary>
    public AssetBundle LockAssetBundle(string name)
    {
        AssetBundleItem item = null;
        if (!AssetBundleDict.TryGetValue(name,out item))
        {
            return null;
        }
        item.RefCount++;
        return item.MyAssetBundle;
    }

    public AssetBundle AddAssetBundle(string name, WWW www ,bool dontRelease = false)
    {
        if(www == null)
        {
            return null;
        }

        AssetBundleItem item = null;
        if (AssetBundleDict.TryGetValue(name, out item))
        {
            item.RefCount++;
            return item.MyAssetBundle;
        }
        
        if(null == www.assetBundle)
        {
            return null;
        }
        item = new AssetBundleItem() { MyAssetBundle = www.assetBundle, RefCount = 1,DontRelease = dontRelease };
        AssetBundleDict[name] = item;

        return www.assetBundle;
    }

    public AssetBundle AddAssetBundle(string name, AssetBundle asset, bool dontRelease = false)
    {
        if(null == asset)
        {
            return null;
        }

        AssetBundleItem item = null;
        if (AssetBundleDict.TryGetValue(name, out item))
        {
            item.RefCount++;
            return item.MyAssetBundle;
        }
        
        item = new AssetBundleItem() { MyAssetBundle = asset, RefCount = 1, DontRelease = dontRelease };
        AssetBundleDict[name] = item;

        return asset;
    }

    /// <summary>
    /// Unloads every entry whose count is zero or below, whatever its DontRelease flag or idle
    /// time. The keys are gathered first because removing from a dictionary while enumerating it
    /// throws.
    /// </summary>
    public void ReleaseAllAssetBundle()
    {
        List<string> a = new List<string>();
        foreach (var kv in AssetBundleDict)
        {
            if (kv.Value.RefCount <= 0)
            {
                kv.Value.MyAssetBundle.Unload(false);
                a.Add(kv.Key);
            }
        }

        for (int i = 0; i < a.Count; i++)
        {
            if (AssetBundleDict.ContainsKey(a[i]))
            {
                AssetBundleDict.Remove(a[i]);
            }
        }
        a.Clear();
    }

    /// <summary>
    /// Names that are not registered are ignored. Releasing more times than a bundle was added
    /// pushes the count below zero, and the entry stays. With unloadNow false, only the time stamp
    /// is set, and ReleaseIdleAssetBundles removes the entry later.
    /// </summary>
    public void ReleaseAssetBundle(string name, bool unloadNow = false)
    {
        AssetBundleItem item = null;
        if (!AssetBundleDict.TryGetValue(name , out item))
        {
            return;
        }

        item.RefCount--;

        if(item.RefCount <= 0)
        {
            if (unloadNow)
            {
                item.MyAssetBundle.Unload(false);
                AssetBundleDict.Remove(name);
            }
            else
            {
                item.ZeroTicks = DateTime.Now.Ticks;
            }
        }
    }

    private void ReleaseIdleAssetBundles()
    {
        // A snapshot of the keys lets entries be removed inside the loop.
        List<string> keyList = AssetBundleDict.Keys.ToList();

        long now = DateTime.Now.Ticks;

        int cnt = keyList.Count;

        for (int i = cnt - 1; i >= 0; --i)
        {
            var item = AssetBundleDict[keyList[i]];
            if(item == null || item.MyAssetBundle == null)
            {
                continue;
            }
            // 100000000 ticks of 100 ns each make 10 s; for example, a release at t followed by a
            // sweep at t+12 s gives 120000000 ticks, so the bundle is unloaded.
            if (item.RefCount <= 0 && item.DontRelease == false && now - item.ZeroTicks >= 100000000)
            {
                item.MyAssetBundle.Unload(false);
                AssetBundleDict.Remove(keyList[i]);
            }
        }

    }

    /// <summary>
    /// The timer is reset before the sweep, so an exception, which is only logged, still delays the
    /// next attempt by another 10 s.
    /// </summary>
    public void ProcessIdleAssetBundles(){
        try
        {
            TotalElapsedTime += UnityEngine.Time.deltaTime;
            if(TotalElapsedTime >= 10)
            {
                TotalElapsedTime = 0;
                ReleaseIdleAssetBundles();
                Resources.UnloadUnusedAssets();
            } 
        }
        catch(Exception e)
        {
            Debug.Log(e);   
        }                           
    }

    public string GetResourcesPath()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return "file://" + Application.dataPath + "/Raw/";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            return Application.streamingAssetsPath + "/";
        }
        else
        {
            return "file://" + Application.dataPath + "/StreamingAssets/";
        }
    }
    /// <summary>
    /// Server base URLs; s_UrlIndex selects the current one, and an index past the end switches
    /// loading to local.
    /// </summary>
    public List<string> s_Url;
    public int s_UrlIndex = 0;
    /// <summary>
    /// Local loading applies when the versions match, when bLocal is set, or when no server URL is
    /// left; s_Url is read only if the first two checks fail. Local loading empties the whole WWW
    /// cache first. The server branch keeps only the last path segment, so "Data/IOS/ui" becomes
    /// s_Url[s_UrlIndex] + "ios/ui.unity3d".
    /// </summary>
    public WWW LoadWWWFromCachOrDownLoad(string name,bool bLocal = false)
    {
        if (VersionNumber == LocalVersionNumber || bLocal || s_UrlIndex >= s_Url.Count)
        {
            Debug.LogError("Use Data Local: " + name);
            Caching.CleanCache();
            string path = Instance().GetResourcesPath() + name + ".unity3d";
            Debug.LogError("Use Data Local path " + path);
            return WWW.LoadFromCacheOrDownload(path, VersionNumber);
        }
        else
        {
            Debug.LogError("Use Data Server :" + name);
            bool ios = name.Contains("/IOS/");
            string strName = name.Substring(name.LastIndexOf("/") + 1);
            if (ios)
            {
                strName = "ios/" + strName;
            }
            strName = s_Url[s_UrlIndex] + strName + ".unity3d";
            Debug.LogError("Use Data Server~~~~~~~~~~~~~ path " + strName);
            return WWW.LoadFromCacheOrDownload(strName, VersionNumber);
        }
    }
    /// <summary>
    /// Passed to LoadFromCacheOrDownload, which reuses a cached bundle only when it was stored
    /// under the same version.
    /// </summary>
    public int VersionNumber;

    /// <summary>
    /// info must be gzip data; it is inflated in 1 KB chunks into memory, and then any existing
    /// file with that name is replaced.
    /// </summary>
    public void CreateFile(string path,string name,byte[] info)
    {
        Directory.CreateDirectory(path);
        MemoryStream temp = new MemoryStream();
        MemoryStream temp1 = new MemoryStream(info);
        ICSharpCode.SharpZipLib.GZip.GZipInputStream gz = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(temp1);
        byte[] data = new byte[1024];
        int size = 0;
        while((size = gz.Read(data,0,data.Length)) > 0)
        {
            temp.Write(data,0,size);
        }
        File.Delete(path + "/" + name);
        FileStream fs;
        FileInfo t = new FileInfo(path + "/" + name);
        fs = t.Create();
        // GetBuffer can be larger than the data written, so only temp.Length bytes are saved.
        fs.Write(temp.GetBuffer(),0,(int)temp.Length);
        fs.Close();
        fs.Dispose();
        temp.Close();
        temp1.Close();
        gz.Close();
    }

        /// <summary>
        /// The bundle is loaded synchronously and is not registered in the dictionary, so it is
        /// counted only if it is passed to AddAssetBundle.
        /// </summary>
        public  AssetBundle LoadAssetBundleFromFile(string Name)
        {
            return AssetBundle.CreateFromFile(Name);
        }
		
}
