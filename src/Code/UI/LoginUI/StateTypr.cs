/// <summary>
/// State kinds: none is 0 and State_Notive is 1, set explicitly.
/// </summary>
public enum StateTypr
{
    none = 0,
    State_Notive = 1
}
