//网关消息的发送方式
public enum SendType
{
    Http_String,
}
