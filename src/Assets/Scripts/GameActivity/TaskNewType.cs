/// <summary>
/// One member, commonTask_Type, which takes the default value 0.
/// </summary>
public enum TaskNewType
{
    commonTask_Type
}
