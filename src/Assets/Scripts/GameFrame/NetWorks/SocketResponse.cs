/*
 * Turns raw TCP chunks into messages. The read thread adds byte arrays under a lock. Update, on
 * the main thread, copies pending chunks into one growable buffer and cuts out complete frames: a
 * 2-byte big-endian length, then a 2-byte big-endian protocol id and length-2 bytes of body. Each
 * frame becomes a MessageObject in mResponseList, and a partial frame stays buffered until more
 * bytes arrive.
 */
using System.Collections.Generic;

public class SocketResponse
{
    private object m_kLock = new object();
    /// <summary>
    /// Unparsed bytes live in m_DataBuff from m_DataBuffReadBegin up to m_DataBuffReadEnd.
    /// </summary>
    private int m_DataBuffReadEnd = 0;
    private int m_DataBuffReadBegin = 0;
    public List<MessageObject> mResponseList = new List<MessageObject>();
    private List<byte[]> mDataList = new List<byte[]>();
    private byte[] m_DataBuff = new byte[1024];
    private byte[] s_temp = new byte[2];

    public void AddData(byte[] data)
    {
        lock (m_kLock)
        {
            mDataList.Add(data);
        }
    }

    public void Clear()
    {
        mResponseList.Clear();
        mDataList.Clear();
        m_DataBuffReadBegin = 0;
        m_DataBuffReadEnd = 0;
    }

    /// <summary>
    /// Moves leftover bytes to the front when the buffer is partly consumed or too small, doubles
    /// capacity until everything fits, then appends all queued chunks. Example: a 1024-byte buffer
    /// with 100 leftover bytes and a 2000-byte chunk needs 2100 bytes, so it grows to 4096.
    /// </summary>
    public void ParseData()
    {
        int totalDataSize = m_DataBuffReadEnd - m_DataBuffReadBegin;
        int totalBuffSize = totalDataSize;
        int i = 0;
        for (; i < mDataList.Count; i++)
            totalBuffSize += mDataList[i].Length;
        byte[] cacheData = null;
        //调整偏移
        if (m_DataBuffReadBegin != 0 || totalBuffSize > m_DataBuff.Length)
        {
            //把数据取出来
            if (totalDataSize > 0)
            {
                cacheData = new byte[totalDataSize];
                System.Array.Copy(m_DataBuff, m_DataBuffReadBegin, cacheData, 0, totalDataSize);
            }
            //偏移回去
            m_DataBuffReadBegin = 0;
            m_DataBuffReadEnd = totalDataSize;
        }

        if (totalBuffSize > m_DataBuff.Length)
        {
            //扩充缓冲区
            int newBuffSize = m_DataBuff.Length;
            while (newBuffSize < totalBuffSize)
                newBuffSize *= 2;
            m_DataBuff = new byte[newBuffSize];
        }


        if (cacheData != null)
        {
            System.Array.Copy(cacheData, 0, m_DataBuff, 0, totalDataSize);
            m_DataBuffReadEnd = totalDataSize;
        }

        for (int i1 = 0; i1 < mDataList.Count; i1++)
        {
            System.Array.Copy(mDataList[i1], 0, m_DataBuff, m_DataBuffReadEnd, mDataList[i1].Length);
            m_DataBuffReadEnd += mDataList[i1].Length;
        }
        mDataList.Clear();
    }

    public void Parse()
    {
        try
        {
            ParseData();
            while (m_DataBuffReadBegin < m_DataBuffReadEnd && m_DataBuffReadEnd - m_DataBuffReadBegin > 1)
            {
                System.Array.Copy(m_DataBuff, m_DataBuffReadBegin, s_temp, 0, 2);
                // The length excludes its own two bytes. For example, bytes 0 and 10 mean ten more
                // bytes: two of protocol id and eight of body.
                int len = s_temp[1] + (s_temp[0] << 8);
                // Incomplete frame: stop here and keep it for the next chunk.
                if (len > m_DataBuffReadEnd - m_DataBuffReadBegin - 2)
                    break;
                m_DataBuffReadBegin += 2;
                System.Array.Copy(m_DataBuff, m_DataBuffReadBegin, s_temp, 0, 2);
                m_DataBuffReadBegin += 2;
                short protocol = (short)((s_temp[0] << 8) + s_temp[1]);
                byte[] data = new byte[len - 2];
                System.Array.Copy(m_DataBuff, m_DataBuffReadBegin, data, 0, len - 2);
                m_DataBuffReadBegin += data.Length;
                MessageObject message = MessageParsing.INSTANCE.OnCommand(protocol, data);
                mResponseList.Add(message);
            }
        }
        catch (System.Exception e)
        {
            // Any exception drops all buffered bytes, so parsing restarts with the next chunk.
            m_DataBuffReadBegin = 0;
            m_DataBuffReadEnd = 0;
            UnityEngine.Debug.Log("Parse socket exception " + e.StackTrace);
        }
    }

    /// <summary>
    /// Parses only when a new chunk has arrived, and holds the lock so AddData waits during
    /// parsing.
    /// </summary>
    private void GetMessage()
    {
        lock (m_kLock)
        {
            if (mDataList.Count > 0)
            {
                Parse();
            }
        }
    }

    public void Update()
    {
        GetMessage();
    }
}
