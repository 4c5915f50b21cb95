/// <summary>
/// One member, ACTIVITY_SERVER_LOGIN, which takes the default value 0.
/// </summary>
public enum ActivityLinkerType
{
    ACTIVITY_SERVER_LOGIN
}
