/*
 * Loads loading-screen entries from a binary asset and picks a random image number for the loading
 * screen. Init appends one entry per record: an ID, start and end date strings, and an int array
 * of image numbers. GetTextureName treats entry 0 as the default. It scans entries from index 1
 * for the first whose date window covers the current time, and picks a random element of that
 * entry's array. It returns 1 when nothing has been loaded. Init appends without clearing, so a
 * second call duplicates the entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class LoadingData
{
    public int mID;          //活动ID
    public string mStartDate;       //活动开始时间
    public string mEndDate;         //活动结束时间
    public int[] mPngArr;           //活动资源图片序列
}

public class LoadingDataManger
{
    private static LoadingDataManger _instance;

    private List<LoadingData> mLoadingList = new List<LoadingData>();
    public static LoadingDataManger Instance()
    {
        if (_instance == null)
        {
            _instance = new LoadingDataManger();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(LoadingDataManger) + " as singleton!");
            }
        }
        return _instance;
    }

    //随机加载界面图片
    public int GetTextureName()
    {
          if (mLoadingList.Count == 0)    //登陆过程未返回，什么也没获取到
          {
              return 1;
          }

          if (mLoadingList.Count > 1)
          {
              for (int i = 1; i < mLoadingList.Count; i++)
              {
                  // Parsed with Convert.ToDateTime under the current culture. The times widen the
                  // window from 00:00:01 on the start day to 23:59:59 on the end day, so the whole
                  // end day counts.
                  DateTime startData = Convert.ToDateTime(mLoadingList[i].mStartDate.Trim()+" 00:00:01");
                  DateTime endData = Convert.ToDateTime(mLoadingList[i].mEndDate.Trim() + " 23:59:59");
                  TimeSpan timeNow = endData.Subtract(DateTime.Now);
                  if (startData.Subtract(DateTime.Now).TotalDays < 0 && timeNow.TotalDays > 0)    //活动期间
                  {                  
                      // The int Random.Range excludes its upper bound, so any element can be
                      // chosen. An empty array throws.
                      return mLoadingList[i].mPngArr[UnityEngine.Random.Range(0, mLoadingList[i].mPngArr.Length)];    
                  }
              }
          }

          //非活动期
          return mLoadingList[0].mPngArr[UnityEngine.Random.Range (0, mLoadingList[0].mPngArr.Length)];
    }

    //bytes初始化
    public void Init (TextAsset _Txt)
    {
        MemoryStream stream = null;
        BinaryReader reader = null;
        try
        {
            stream = new MemoryStream(_Txt.bytes);
            reader = new BinaryReader(stream);
            // The record count comes first; each record then ends with its own array length
            // followed by that many ints.
            int iLenght = reader.ReadInt32();
            for (int i = 0; i < iLenght; ++i)
            {
                LoadingData _Data = new LoadingData();
                _Data.mID = reader.ReadInt32();
                _Data.mStartDate = DataManager.ReadStringFrombytesFile(reader, true);
                _Data.mEndDate = DataManager.ReadStringFrombytesFile(reader, true);
                int length = reader.ReadInt32();
                _Data.mPngArr = new int[length];
                for (int j = 0; j < length; j++)
                {
                    _Data.mPngArr[j] = reader.ReadInt32();
                }

                mLoadingList.Add(_Data);
            }

            reader.Close();
            stream.Close();
            reader = null;
            stream = null;
        }
        catch (System.IO.IOException)
        {
			// EndOfStreamException derives from IOException, so a truncated file lands here, and
			// entries read before the error stay in the list.
			Debug.Log("Read Artiface bytesFiles ERROR");
        }
    }
}
