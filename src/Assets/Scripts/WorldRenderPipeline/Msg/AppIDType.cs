/// <summary>
/// Gives a name to the one application id value, 7.
/// </summary>
public enum AppIDType
{
    APP_YAOGUAIXING = 7,
}
