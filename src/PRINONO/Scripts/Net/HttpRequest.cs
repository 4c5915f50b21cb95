/*
 * Wraps one WWW request: the constructor starts it at once and notes the real start time, and the
 * members read the WWW's state and results. HttpManager polls IsDone and IsTimeOut in its Update
 * and calls Close when it drops the request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//一次http请求(走WWW)
public class HttpRequest
{
    public static bool DestoryClient = false;

    private WWW mWWW;
    private float mStartTime;

    public HttpRequest(string url, byte[] data, Dictionary<string, string> headers)
    {
        mWWW = new WWW(url, data, headers);
        mStartTime = Time.realtimeSinceStartup;
    }

    public bool IsDone
    {
        get { return mWWW.isDone; }
    }

    //超时
    public bool IsTimeOut()
    {
        // ClientWaitingTime is in milliseconds: 15000 gives a 15 second limit, in real time, so
        // the time scale does not stretch it.
        return Time.realtimeSinceStartup - mStartTime > HttpManager.ClientWaitingTime * 0.001f;
    }

    public string Error
    {
        get { return mWWW.error; }
    }

    public byte[] Bytes
    {
        get { return mWWW.bytes; }
    }

    public string Text
    {
        get { return mWWW.text; }
    }

    public string GetHeader(string key)
    {
        Dictionary<string, string> headers = mWWW.responseHeaders;
        if (headers == null)
        {
            return string.Empty;
        }
        foreach (KeyValuePair<string, string> kv in headers)
        {
            // Header names match regardless of case; no headers or no match gives an empty string.
            if (string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase))
            {
                return kv.Value;
            }
        }
        return string.Empty;
    }

    public void Close()
    {
        mWWW.Dispose();
    }
}
