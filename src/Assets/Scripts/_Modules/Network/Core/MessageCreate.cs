/*
 * Builds outgoing network packets. Each command id is registered with a delegate, and
 * OnSenderProtocol looks up the message's CmdID and calls it. The generic route
 * protobuf-serializes msg.Obj and prefixes a 4-byte header: a big-endian length (payload plus 2),
 * then a big-endian command id. The plain route sends only the header. A null message or an
 * unregistered id yields null.
 */
using UnityEngine;
using System.Collections.Generic;

using ProtoBuf;
using System;
using System.IO;

/// 组建协议包的包体
public class MessageCreate {

	protected static MessageCreate instance;

	/// <summary>
	/// Counted in the length field to cover the two command-id bytes, so the field holds payload
	/// length plus 2.
	/// </summary>
	private short HEAD_LENGTH = 2;

	/// <summary>
	/// key为MID value为package
	/// </summary>
	protected Dictionary<short, Func<MessageObject ,byte[]>> mSenderProtocolMapping = new Dictionary<short, Func<MessageObject,byte[]>>();

	/// <summary>
	/// 保存协议的包头，可以根据具体需求进行扩充
	/// </summary>
	protected byte[] mHeadMessage = new byte[4];
	

	private MessageCreate()
	{

	} 


    //新增自处理协议
    public void AddSenderProtocol(short cmdId)
    {
        // Registering an id again replaces the earlier delegate instead of letting Add throw on a
        // duplicate key.
        if (mSenderProtocolMapping.ContainsKey(cmdId))
        {
            mSenderProtocolMapping.Remove(cmdId);
        }

        mSenderProtocolMapping.Add(cmdId, (msg) =>
        {
            return MessageCreate.INSTANCE.TrySerialize(msg);
        });
    }

	public void AddSenderProtocol<T>(short cmdId) where T : class , IExtensible
	{

		if(mSenderProtocolMapping.ContainsKey(cmdId))
		{
			mSenderProtocolMapping.Remove(cmdId);
		}

        mSenderProtocolMapping.Add(cmdId, MessageCreate.ProtoSerialize<T>);
	}

	public byte[] OnSenderProtocol(MessageObject msg)
	{
        byte[] buff = null;

		if(msg != null && mSenderProtocolMapping != null && mSenderProtocolMapping.Count > 0)
		{
            Func<MessageObject, byte[]> delFunc;
            // An unknown id leaves delFunc null, so null is returned.
            mSenderProtocolMapping.TryGetValue(msg.CmdID, out delFunc);

            if (delFunc != null)
            {
                buff = delFunc(msg);
            }
		}

		return buff;	
	}


    //自处理消息
    protected byte[] TrySerialize(MessageObject msg)
    {
        byte[] buff = null;

        if (msg == null) return buff;

        // Returns the shared mHeadMessage array itself, which the next packet build overwrites.
        return GetProtoPackHead(msg.CmdID);
    }


	/// <summary>
	/// 序列化
	/// </summary>
	protected byte[] TrySerialize<T>(MessageObject msg) where T : class , IExtensible
	{
		byte[] buff = null;

		if(msg != null)
		{
			object obj = msg.Obj;

			// A payload of another type gives null.
			if(obj != null && (obj is T))
			{
				T realData = (T)obj;

				buff = this.GetProtoPack<T>(realData, msg.CmdID);
			}
		}

		return buff;
	}


	public static MessageCreate INSTANCE
	{
		get
		{
			if(instance == null)
			{
				instance = new MessageCreate();
			}
			return instance;
		}
	}

    private byte[] GetProtoPackHead(short CmdID)
    {
        mHeadMessage[0] = (byte)(HEAD_LENGTH >> 8);
        mHeadMessage[1] = (byte) HEAD_LENGTH;
        mHeadMessage[2] = (byte)(CmdID >> 8);
        mHeadMessage[3] = (byte)CmdID;

        return mHeadMessage;
    }

	private byte[] GetProtoPack<T>(T Message , short CmdID) where T : class , IExtensible
	{
		if(Message == null) return null;
		
		byte[] lpdata = null;
		using(MemoryStream stream = new MemoryStream())
		{
			ProtoBuf.Serializer.Serialize<T>(stream, Message);
			lpdata = stream.GetBuffer();
			lpdata = stream.ToArray();
		}
		
		if(lpdata == null) return null;
		
		int length = lpdata.Length;
		
		if(length < 0) return null;
		
		// For a 300-byte payload the field is 302 = 0x012E, written as 0x01, 0x2E.
		mHeadMessage[0] = (byte)((length + HEAD_LENGTH) >> 8);
		mHeadMessage[1] = (byte) (length + HEAD_LENGTH);
		mHeadMessage[2] = (byte)(CmdID >> 8);
		mHeadMessage[3] = (byte)CmdID;
		
		// The result is a new array, so it does not share storage with mHeadMessage.
		byte[] HeadAndData = new byte[mHeadMessage.Length + lpdata.Length];
		mHeadMessage.CopyTo(HeadAndData, 0);
		lpdata.CopyTo(HeadAndData, mHeadMessage.Length);
		
		return HeadAndData;
	}

    /// <summary>
    /// A static adapter, so the method group fits the Func delegate type and forwards to the
    /// singleton.
    /// </summary>
    static private byte[] ProtoSerialize<T>(MessageObject msg) where T : class, IExtensible
    {
        return MessageCreate.INSTANCE.TrySerialize<T>(msg);
    }
}
