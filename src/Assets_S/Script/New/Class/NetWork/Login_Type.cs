/// <summary>
/// Login kinds; the only member, LOGIN, takes the value 0.
/// </summary>
public enum Login_Type
{
    LOGIN
}
