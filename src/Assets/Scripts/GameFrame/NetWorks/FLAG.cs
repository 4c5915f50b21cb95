//socket连接状态在pvp界面数据上的标记
public enum FLAG
{
    ISRECONNECT_STARTBTN = 256,     //开始按钮可重连
    ISCONNECT_SOCKET = 0x20000000,  //连接是否成功
}
