/*
 * Compares a server manifest of name|value lines with a local manifest file and downloads each
 * entry whose value differs or is missing locally. The server manifest is a text asset read from a
 * bundle. CheckDownLoad clears all state and starts a coroutine that loads the bundle and text
 * asset. GetDownLoadRes then fills both dictionaries and the download list, and SetDownLoad gives
 * the first names to up to five DownLoadThread workers. Each worker reports back through LoadOver.
 * Under a lock, LoadOver gives that worker the next queued name, or rewrites the local manifest
 * with every server entry once the pending count reaches zero.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;

public class DownLoadManager
{
    private string DataPath = "Data/LogicData/DownLoadTxt";
    private string FileName = "DownLoadTxt";
    private static DownLoadManager _instance = null;
    private Dictionary<string, string> DownLoadList = new Dictionary<string, string>();
    private Dictionary<string, string> LocalData = new Dictionary<string, string>();
    private Dictionary<string, string> ServerData = new Dictionary<string, string>();
    private DownLoadThread[] DownLoadThreads = null;
    private int maxThread = 5;
    private object LockObject = new object();
    private string LocalPath = string.Empty;
    private List<string> DownLoadOverName = new List<string>();
    private List<string> NeedDownLoad;
    private string DownLoadPath;//例如"/Data/Raw/"
    private int DownLoadCount;

    public DownLoadManager()
    {
    }

    public static DownLoadManager Instance()
    {
        if (_instance == null)
        {
            _instance = new DownLoadManager();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(DownLoadManager) + " as singleton!");
            }
        }

        return _instance;
    }

    /// <summary>
    /// Worker completion callbacks call this from thread-pool threads, so the queue and the counter
    /// change only inside the lock. The finished worker's slot index is reused for the next queued
    /// name.
    /// </summary>
    public void LoadOver(int index)
    {
        lock (LockObject)
        {
            DownLoadCount--;
            if (NeedDownLoad.Count > 0)
            {
                DownLoadThreads[index].Init(DownLoadPath, NeedDownLoad[0], index,LoadOver);
                NeedDownLoad.RemoveAt(0);
            }
            else
            {
                // DownLoadCount covers both running and queued files. For example, 7 files on 5
                // workers start the count at 7, and it reaches 0 only on the seventh completion,
                // so the manifest is written once.
                if (DownLoadCount == 0)
                {
                    Debug.Log("LoadOver ````````````````````````````````");
                    //文件全部下载完成替换老文件，并且记录下名字，不对删除老文件
                    StreamWriter sw = new StreamWriter(LocalPath);
                    List<string> keys = new List<string>(ServerData.Keys);
                    string keyString = string.Empty;
                    for (int i = 0; i < keys.Count; i++)
                    {
                        keyString = keys[i];
                        sw.WriteLine(keyString + "|" + ServerData[keyString]);
                    }
                    sw.Flush();
                    sw.Close();
                }
            }
        }
    }



    /// <summary>
    /// 检测需要下载的文件
    /// </summary>
    public void CheckDownLoad()
    {
        DownLoadList.Clear();
        LocalData.Clear();
        this.ServerData.Clear();
        DownLoadOverName.Clear();
        GameManager.Instance().StartCoroutine(GetDownLoadData());
    }

    IEnumerator GetDownLoadData()
    {     
        // The bundle path is the manifest path's folder plus /Datas: Data/LogicData/DownLoadTxt
        // gives Data/LogicData/Datas.
        string dataUrl = DataPath.Substring(0, DataPath.LastIndexOf("/")) + "/Datas";
        AssetBundle curBundle = AssetBundleManager.Instance().LockAssetBundle(dataUrl);
        if (curBundle == null)
        {
            AssetBundleManager.Instance().s_UrlIndex = 0;
            WWW curWWW = AssetBundleManager.Instance().LoadWWWFromCachOrDownLoad(dataUrl, false);
            yield return curWWW;
            // Each base URL in s_Url is tried in turn until one yields a bundle, and the shared
            // index is then reset to 0.
            while (curWWW.assetBundle == null && AssetBundleManager.Instance().s_UrlIndex < AssetBundleManager.Instance().s_Url.Count)
            {
                AssetBundleManager.Instance().s_UrlIndex++;
                curWWW = AssetBundleManager.Instance().LoadWWWFromCachOrDownLoad(dataUrl, false);
                yield return curWWW;
            }
            AssetBundleManager.Instance().s_UrlIndex = 0;
            curBundle = AssetBundleManager.Instance().AddAssetBundle(dataUrl, curWWW, false);
        }
        AssetBundleManager.Instance().ReleaseAssetBundle(DataPath, false);

        AssetBundleRequest AR = curBundle.LoadAsync(FileName, typeof(TextAsset));
        yield return AR;

        TextAsset _LoadedAss = AR.asset as TextAsset;
        GetDownLoadRes(_LoadedAss);
    }

    private void GetDownLoadRes(TextAsset Text)
    {
        // Lines are split on CRLF, and empty pieces are skipped.
        string str = Text.text.Replace("\r\n", "#");
        string[] strArray = str.Split('#');
        string[] strLineArray = null;
        for (int i = 0; i < strArray.Length; i++)
        {
            if (strArray[i].Length == 0 || strArray[i] == null)
            {
                continue;
            }
            // Each line must hold name|value. A line without '|' or a repeated name makes this
            // method throw.
            strLineArray = strArray[i].Split('|');
            ServerData.Add(strLineArray[0], strLineArray[1]);
        }

        // The local manifest is NewAssect.txt in the platform resource folder. If it is missing,
        // it is created empty, so every server entry gets queued.
        string DownLoadTxt = GetResourcesPath() + "NewAssect.txt";
        DownLoadTxt = DownLoadTxt.Replace("//","/");
        LocalPath = DownLoadTxt;
        FileInfo fi = new FileInfo(DownLoadTxt);

        if (!fi.Exists)
        {
            fi.CreateText().Close();
        }
        else
        {
            StreamReader reader = new StreamReader(DownLoadTxt);
            string line = reader.ReadLine(); 
            while (line != null)
            {
                strLineArray = line.Split('|');
                LocalData.Add(strLineArray[0], strLineArray[1]);
                line = reader.ReadLine(); 
            }
            reader.Close();
        }

        // A name is queued when the local manifest lacks it or its value text differs. Names found
        // only locally are left alone.
        List<string> keys = new List<string>(ServerData.Keys);
        string keyString = string.Empty;
        for (int i = 0; i < keys.Count; i++)
        {
            keyString = keys[i];
            if (LocalData.ContainsKey(keyString))
            {
                Debug.Log(LocalData[keyString]);
                Debug.Log(ServerData[keyString]);
                if (!LocalData[keyString].ToString().Equals(ServerData[keyString].ToString()))
                {
                    DownLoadList.Add(keyString, ServerData[keyString]);
                }
            }
            else
            {
                DownLoadList.Add(keyString, ServerData[keyString]);
            }
        }
        SetDownLoad();
    }

    private void SetDownLoad()
    {
        // With nothing to download, LoadOver never runs, so the local manifest is not rewritten.
        if (DownLoadList.Count == 0)
        {
            return;
        } 

        DownLoadPath = GetResourcesPath() + "/NewDatas/";
        DownLoadPath = DownLoadPath.Replace("//", "/");
        if (DownLoadThreads == null)
        {
            DownLoadThreads = new DownLoadThread[maxThread];
            for (int i = 0; i < maxThread; i++)
            {
                DownLoadThreads[i] = new DownLoadThread();
            }
        }

        NeedDownLoad = new List<string>(DownLoadList.Keys);
        DownLoadCount = NeedDownLoad.Count;
        // At most maxThread downloads start here. The rest stay in NeedDownLoad for LoadOver to
        // hand out.
        for (int i = 0; i < maxThread; i++)
        {
            if (NeedDownLoad.Count > 0)
            {
                DownLoadThreads[i].Init(DownLoadPath, NeedDownLoad[0], i, LoadOver);
                NeedDownLoad.RemoveAt(0);
            }
        }
    }

    /// <summary>
    /// iOS and Android use persistentDataPath, and other platforms use the StreamingAssets folder
    /// under dataPath.
    /// </summary>
    public string GetResourcesPath()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return Application.persistentDataPath + "/";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            return Application.persistentDataPath + "/";
        }
        else
        {
            return Application.dataPath + "/StreamingAssets/";
        }
    }
}
