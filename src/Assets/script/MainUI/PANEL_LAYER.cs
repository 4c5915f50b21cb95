/// <summary>
/// Two layers, guide (0) then system (1), numbered by declaration order.
/// </summary>
public enum PANEL_LAYER
{
    GUIDE_LAYER,
    SYSTEM_LAYER
}
