//网关命令号
public enum CmdType
{
    /// <summary>
    /// Both command numbers fit in a ushort, the type StringConnect takes for commandId.
    /// </summary>
    PASSPORT_LOGIN_REQUEST = 6001,
    VERSION_CHECK_REQUEST = 6100,
}
