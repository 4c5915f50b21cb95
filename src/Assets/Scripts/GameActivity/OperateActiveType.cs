/// <summary>
/// One member, OPERATEACTIVITY_LE_BANK, which takes the default value 0.
/// </summary>
public enum OperateActiveType
{
    OPERATEACTIVITY_LE_BANK
}
