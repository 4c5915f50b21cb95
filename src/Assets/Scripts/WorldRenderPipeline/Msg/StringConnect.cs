//网关请求串的拼接规则
public class StringConnect
{
    public static string ConnectStrRule(ushort commandId, int appId, int channelId, string content, string signKey, string signValue)
    {
        // Fields are joined unescaped in fixed order, with the caller-named pair last:
        // commandId=6001&appId=7&...&key=value.
        return "commandId=" + commandId
            + "&appId=" + appId
            + "&channelId=" + channelId
            + "&content=" + content
            + "&" + signKey + "=" + signValue;
    }
}
