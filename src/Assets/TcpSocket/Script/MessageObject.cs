using UnityEngine;

/// <summary>
/// 消息对象
/// 如果存储不喜欢这个类, 推荐使用ProtoBuf
/// </summary>
public class MessageObject {
    /// <summary>
    /// 命令ID
    /// </summary>
    public short CmdID;
    /// <summary>
    /// 数据类型 16 18
    /// 可以不设置
    /// </summary>
    public int DataType = -1;
    /// <summary>
    /// 数据对象
    /// </summary>
    public object Obj;
    /// <summary>
    /// 是心跳包
    /// </summary>
    public bool isHeart = false;
    /// <summary>
    /// 是否需要显示等待
    /// </summary>
    public bool NeedShowWaiting = false;
    /// <summary>
    /// 是否需要显示请求超时
    /// </summary>
    public bool NeedShowTimeOut = false;
    /// <summary>
    /// 构造函数
    /// </summary>
    MessageObject() { }
    /// <summary>
    /// Both constructors are private, so outside this class instances come only through
    /// GetMessageObject; the flags keep their field defaults.
    /// </summary>
    MessageObject(short id, object obj)
    {
        this.CmdID = id;
        this.Obj = obj;
    }

    /// <summary>
    /// 消息对象池
    /// </summary>
    public static NList<MessageObject> s_MessageObjectPool = new NList<MessageObject>();

    /// <summary>
    ///  清理消息对象池
    /// </summary>
    public static void ClearAllMessage()
    {
        MessageObject.s_MessageObjectPool.Clear();
    }

    /// <summary>
    /// 获得消息对象
    /// </summary>
    /// <returns></returns>
    public static MessageObject GetMessageObject()
    {
        // Each call builds a new instance, and NeedShowWaiting starts true here, unlike the field
        // default.
        MessageObject msgObject = new MessageObject();
        msgObject.NeedShowWaiting = true;
        return msgObject;
    }
    /// <summary>
    /// 释放消息对象
    /// </summary>
    /// <param name="_msgObject"></param>
    public static void RelaseMessageObject(MessageObject _msgObject)
    {
        _msgObject.Release();
    }
    /// <summary>
    /// 重置
    /// </summary>
    public void Release()
    {
        // Only Obj is cleared; CmdID, DataType and the flags keep their values.
        this.Obj = null;
    }
    /// <summary>
    /// 备份
    /// </summary>
    /// <param name="_object"></param>
    public void BackUp(MessageObject _object)
    {
        this.CmdID = _object.CmdID;
        this.Obj = _object.Obj;
    }
    /// <summary>
    /// 获取克隆对象
    /// </summary>
    /// <returns></returns>
    public MessageObject GetClone()
    {
        // Obj is shared by reference, and the clone's flags come from GetMessageObject, not from
        // this message.
        MessageObject cloneMsg = GetMessageObject();
        cloneMsg.CmdID = this.CmdID;
        cloneMsg.Obj = this.Obj;
        return cloneMsg;
    }
}
