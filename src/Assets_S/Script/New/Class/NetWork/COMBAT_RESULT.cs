/// <summary>
/// A combat result enum whose only member, NONE, equals 0.
/// </summary>
public enum COMBAT_RESULT
{
    NONE
}
