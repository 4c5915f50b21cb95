/// <summary>
/// Three scale choices, valued 0 to 2, each named by its base.
/// </summary>
public enum ScaleType
{
    BaseOnWidth = 0,
    BaseOnMix = 1,
    BaseOnScreen = 2
}
