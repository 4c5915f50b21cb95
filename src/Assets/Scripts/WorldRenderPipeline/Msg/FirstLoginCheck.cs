/// <summary>
/// Names the value 1 as the yes answer of a first-login check.
/// </summary>
public enum FirstLoginCheck
{
    FIRST_LOGIN_YES = 1,
}
