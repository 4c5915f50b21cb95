/// <summary> a chat channel's limits, from chat_config </summary>
public class ChatChannelConfig
{
    public int channel;
    public int roleLevel;
    public int interval;
}
