// battle types that C0350 carries
public static class SendMessageType
{
    public const int BATTLE_HISTORY_CALL = 10;
}
