//签到界面标志（同 SignUIFlag）
public enum ESignUIType
{
    ET_SIGN_MESSAGE = 8     //显示所点日期的物品信息
}
