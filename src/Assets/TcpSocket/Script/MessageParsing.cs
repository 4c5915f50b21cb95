/*
 * Turns incoming packets into MessageObject instances by command ID, using a single shared parser
 * reached through INSTANCE. AddProtocol registers each command ID, either with a ProtoBuf decoder
 * for a type T or with none. OnCommand then looks up the ID and either decodes the bytes or builds
 * a bodiless message. Either branch writes the result into the shared message field, which
 * OnCommand returns and the next call overwrites.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.IO;

/// <summary>
/// 网络消息包 解析用
/// </summary>
public class MessageParsing
{
    /// <summary>
    /// 消息头长度
    /// </summary>
    private short HEAD_LENGTH = 2;
    /// <summary>
    /// 解析消息函数映射
    /// </summary>
    protected Dictionary<short, Func<byte[], short, bool>> mParsingProtocolMapping = new Dictionary<short, Func<byte[], short, bool>>();
    /// <summary>
    /// 头部消息
    /// </summary>
    protected byte[] mHeadMessage = new byte[4];

    protected static MessageParsing instance;

    private MessageObject message;

    private MessageParsing()
    {
    }

    /// <summary>
    /// 添加协议
    /// </summary>
    /// <param name="cmdId"></param>
    public void AddProtocol(short cmdId)
    {
        // Removing first lets a repeat registration replace the earlier entry instead of making
        // Dictionary.Add throw on a duplicate key.
        if (mParsingProtocolMapping.ContainsKey(cmdId))
        {
            mParsingProtocolMapping.Remove(cmdId);
        }
        // A null entry marks a command with no body, so OnCommand builds a message carrying only
        // CmdID.
        mParsingProtocolMapping.Add(cmdId, null);
    }

    /// <summary>
    /// 使用ProtBuf协议
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="cmdId"></param>
    public void AddProtocol<T>(short cmdId) where T : IExtensible
    {
        if (mParsingProtocolMapping.ContainsKey(cmdId))
        {
            mParsingProtocolMapping.Remove(cmdId);
        }
        mParsingProtocolMapping.Add(cmdId, this.TryDeserialize<T>);
    }

    public MessageObject OnCommand(short CmdID, byte[] data)
    {
        bool executeSuccess = false;
        if (this.mParsingProtocolMapping == null || mParsingProtocolMapping.Count <= 0)
        {
            return null;
        }
        // Unregistered IDs yield null rather than a message, so callers must check the result.
        if (!mParsingProtocolMapping.ContainsKey(CmdID))
        {
            return null;
        }
        Func<byte[], short, bool> tryDeserializeFunc = this.mParsingProtocolMapping[CmdID];
        // Null data skips even a registered decoder and falls back to a message whose Obj stays
        // null.
        if (data != null && tryDeserializeFunc != null)
        {
            executeSuccess = tryDeserializeFunc(data, CmdID);
        }
        else
        {
            //不可以反序列化的
            executeSuccess = this.OnMessageObject(CmdID);
        }

        // This is the field written by whichever branch ran above.
        return message;
    }

    /// <summary>
    /// 设置数据类消息的包
    /// </summary>
    /// <param name="cmdID"></param>
    /// <returns></returns>
    protected bool OnMessageObject( short cmdID)
    {
        message = MessageObject.GetMessageObject();
        message.CmdID = cmdID;
        return true;
    }

    protected bool TryDeserialize<T>(byte[] data, short cmdID) where T : IExtensible
    {
        bool executeSuccess = true;

        T t = default(T);
        using (MemoryStream ms = new MemoryStream(data))
        {
            // ProtoBuf reads the whole stream as one T, so data must hold exactly the body bytes.
            t = Serializer.Deserialize<T>(ms);
        }

        message = MessageObject.GetMessageObject();
        // Obj is left null when decoding gives back no object.
        if (t != null)
        {
            message.Obj = t;
        }
        message.CmdID = cmdID;
        return executeSuccess;
    }

    public static MessageParsing INSTANCE
    {
        get
        {
            // Created on first access and reused after that, so every caller shares one
            // registration table.
            if (instance == null)
            {
                instance = new MessageParsing();
            }
            return instance;
        }
    }

    /// <summary>
    /// 获取消息对象
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static MessageObject GetMessageObject(short cmd, object obj)
    {
        // MessageObject.GetMessageObject sets NeedShowWaiting to true, so these messages carry
        // that flag too.
        MessageObject msgObj = MessageObject.GetMessageObject();
        msgObj.CmdID = cmd;
        msgObj.Obj = obj;
        return msgObj;
    }


    /// <summary>
    /// 消息对象
    /// </summary>
    /// <param name="data"></param>
    public static void OnMessageObject(Action<MessageObject> onMsgObj, short cmd, object data)
    {
        // With no callback, no message object is created at all.
        if (onMsgObj != null)
        {
            onMsgObj(GetMessageObject(cmd, data));
        }
    }
}
