/*
 * Downloads one file over HTTP into a local file. The request is started on a thread-pool thread,
 * and the body is copied through chained asynchronous reads. Init opens the target file and starts
 * the request. RespCallback begins reading, and ReadCallBack writes each chunk, then at end of
 * stream closes both streams and calls the completion delegate with the slot index. Web errors on
 * the response go through Repeat to the next base URL in AssetBundleManager's list.
 */
using UnityEngine;
using System;
using System.Net;
using System.Threading;
using System.IO;

public delegate void DownLoadOver(int Index);

public class DownLoadThread
{
    private FileStream fileStream;
    public DownLoadOver DownLoadOverFunc = null;
    /// <summary>
    /// Holds the worker's slot index, which is passed back through DownLoadOverFunc.
    /// </summary>
    private int Name;
    private string FileName;
    private int s_UrlIndex = 0;
    //定义Request类的对象
    private RequestState myRequestState;

    public DownLoadThread()
    {
    }

    public void Init(string path, string name, int index, DownLoadOver LoadOverFunc)
    {
        Name = index;
        FileName = name;

        DownLoadOverFunc = LoadOverFunc;
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }

        // FileMode.Create truncates any existing file of the same name.
        fileStream = new FileStream(path + name, FileMode.Create);
        DownloadMusicAsyn();
        s_UrlIndex = 0;
    }

    private void DownloadMusicAsyn()
    {
        // Runs on a thread-pool thread. An exception here is only logged, and the completion
        // delegate is not called.
        ThreadPool.QueueUserWorkItem(delegate (object t) {
            try
            {
                string url = string.Empty;

                if (Application.platform == RuntimePlatform.IPhonePlayer)
                { 
                    // On iOS, the file is fetched from an ios/ subfolder of the base URL.
                    url = AssetBundleManager.Instance().s_Url[s_UrlIndex] + "ios/" + FileName;
                }
                else
                {
                    url = AssetBundleManager.Instance().s_Url[s_UrlIndex] + FileName;
                }

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                myRequestState = new RequestState();
                myRequestState.m_request = request;
                // BeginGetResponse returns at once, and the response arrives in RespCallback with
                // this state object.
                IAsyncResult result = request.BeginGetResponse(new AsyncCallback(RespCallback), myRequestState);
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.ToString());
            }
        });
    }

    /// <summary>
    /// Closes any response from the failed attempt and retries the same file with the next base
    /// URL. After the last URL, it logs and stops without calling the completion delegate.
    /// </summary>
    private void Repeat()
    {
        if (myRequestState.m_response != null)
        {
            myRequestState.m_response.Close();
        }
        myRequestState = null;
        s_UrlIndex++;
        if (s_UrlIndex >= AssetBundleManager.Instance().s_Url.Count)
        {
            Debug.LogError("   下载出现严重错误   ");
            return;
        }

        DownloadMusicAsyn();
    }

    #region 异步文件流读写方式
    private void RespCallback(IAsyncResult result)
    {
        try
        {
            //从AS中获取得Request类对象 
            RequestState myRequestState = (RequestState)result.AsyncState;
            HttpWebRequest myHttpWebRequest = myRequestState.m_request;
            myRequestState.m_response = (HttpWebResponse)myHttpWebRequest.EndGetResponse(result);
            //输出response属性并且开始接收数据流。
            Stream responseStream = myRequestState.m_response.GetResponseStream();
            // 将aysyn的对象Response转换为RequestState对象类型   
            myRequestState.m_streamResponse = responseStream;
            //开始读数据
            IAsyncResult asynRead = responseStream.BeginRead(myRequestState.m_bufferRead, 0, myRequestState.m_bufferRead.Length, new AsyncCallback(ReadCallBack), myRequestState);
        }
        catch (WebException e)
        {
            // Timeout and protocol errors, such as an HTTP error status, retry without logging.
            // Other web errors are logged and then retried as well.
            if (e.Status == WebExceptionStatus.Timeout || e.Status == WebExceptionStatus.ProtocolError)
            {
                Repeat();
            }
            else
            {
                Debug.LogError(e.ToString());
                Repeat();
            }
        }
    }

    //数据读取完毕后回调的方法
    private void ReadCallBack(IAsyncResult result)
    {
        try
        {
            //获得AS中的Request对象
            RequestState myRequestState = (RequestState)result.AsyncState;
            //获得Response的数据流对象
            Stream responseStream = myRequestState.m_streamResponse;
            int count = responseStream.EndRead(result);

            // A zero-byte read marks the end of the stream. Otherwise the chunk, at most 10240
            // bytes, is written and the next read is chained from this callback.
            if (count > 0)
            {
                fileStream.Write(myRequestState.m_bufferRead, 0, count);
                fileStream.Flush();

                IAsyncResult asynRead = responseStream.BeginRead(myRequestState.m_bufferRead, 0, myRequestState.m_bufferRead.Length, new AsyncCallback(ReadCallBack), myRequestState);
            }
            else
            {
                fileStream.Close();
                myRequestState.m_streamResponse.Close();

                if (DownLoadOverFunc != null)
                {
                    DownLoadOverFunc(Name);
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.ToString());
            try
            {
                RequestState failedState = (RequestState)result.AsyncState;
                if (failedState != null && failedState.m_streamResponse != null)
                {
                    failedState.m_streamResponse.Close();
                }
                fileStream.Close();
            }
            catch (System.Exception closeError)
            {
                Debug.LogError(closeError.ToString());
            }
        }
    }
    #endregion

    #region //RegisterWaitForSingleObject的回调方法
    /// <summary>
    /// When timeout is true and state is an HttpWebRequest, the request is aborted, which makes its
    /// pending callback fail.
    /// </summary>
    private void TimeoutCallback(object state, bool timeout)  
    {
        if (timeout)
        {
            HttpWebRequest request = state as HttpWebRequest; 
            if (request != null)
            {
                request.Abort();
            }
        }
    }
    #endregion
}
