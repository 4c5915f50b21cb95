/// <summary>
/// Gives a name to the one channel id value, 1501.
/// </summary>
public enum ChannelIDType
{
    CNANNEL_TA = 1501,
}
