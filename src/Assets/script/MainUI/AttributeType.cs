/// <summary>
/// Holds a single member, atNothing, with value 0.
/// </summary>
public enum AttributeType
{
    atNothing
}
